/*
 * Popup with an explanation label. Opening and closing go through the base panel flow, and closing
 * runs a squash animation that ends in finish.
 */
using UnityEngine;

/// <summary>
/// Panel whose public-event button closes it and opens the event panel.
/// </summary>
public class ui_panel_request_friend : ui_panel_base
{
    public UILabel m_lbl_explain;

	// Use this for initialization
	void Awake() 
    {
	    
	}
	
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void on_public_event()
    {
        // The close is requested before the event panel is created and started.
        request_finish();
        GameObject go = mgr_gui.singleton.create_ui_by_path("prefabs/ui/event_pub/panel_event", e_ui_anchor._e_center);
        if (null != go)
        {
            ui_panel_event panel = go.GetComponent<ui_panel_event>();
            if (null != panel)
            {
                panel.start_panel();
            }
        }        
    }
  
    public override void end_panel()
    {
        if (null == m_tw_end_alpha)
        {
            finish();
            return;
        }

        // Both tweens are needed. Without either one, the panel finishes at once.
        if (null == m_tw_start_scale)
        {
            finish();
            return;
        }

        m_tw_end_alpha.from = 1.0f;
        m_tw_end_alpha.to = 0.0f;

        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;
        
        // finish is tied to the scale tween, not to the alpha tween.
        m_tw_start_scale.eventReceiver = this.gameObject;
        m_tw_start_scale.callWhenFinished = "finish";

        // The scale runs from (1,1,1) to (1,0.01,1), so the panel collapses vertically while it
        // fades.
        m_tw_start_scale.from.x = 1.0f;
        m_tw_start_scale.from.y = 1.0f;
        m_tw_start_scale.from.z = 1.0f;
        
        m_tw_start_scale.to.x = 1.0f;
        m_tw_start_scale.to.y = 0.01f;
        m_tw_start_scale.to.z = 1.0f;        

        m_tw_start_scale.ResetToBeginning();
        m_tw_start_scale.enabled = true;
    }

    public override void start_panel()
    {
        base.start_panel();
    }

    public override void start()
    {
        base.start();
    }

    public override void request_finish()
    {
        base.request_finish();
    }

    public override void finish()
    {
        base.finish();
    }
}
