/*
 * Shows a timed logo screen that hands over to the enter-game panel. Start opens the panel and
 * arms a timer, and Update adds frame time until the hold period passes. Then request_finish sets
 * the loader's post-load event to _log_in, opens the enter-game panel and passes the close to the
 * base class. end_panel fades the panel out and calls finish when the fade ends.
 */
using UnityEngine;

public class ui_panel_logo_title : ui_panel_base
{
    public TweenAlpha m_tw_publisher;
    public TweenScale m_tw_scale_co;
    public TweenAlpha m_tw_alpha_co;
    public TweenPosition m_tw_pos_co;

    public bool m_b_check_kakao = false;

    /// <summary>
    /// Seconds to wait. The timer must pass this value strictly, so with 2.0 the close fires on the
    /// first frame where the total exceeds 2.0.
    /// </summary>
    public float m_hold_time = 2.0f;

    public float m_cur_time = 0.0f;
    /// <summary>
    /// Set by start and cleared once the hold time has passed; while it is false, Update does
    /// nothing.
    /// </summary>
    public bool m_time_check = false;

	// Use this for initialization
	void Awake () 
    {
	
	}
	
	void Start () 
    {
        start_panel();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (m_time_check == false)
        {
            return;
        }

        m_cur_time += Time.deltaTime;
        if (m_cur_time <= m_hold_time)
        {
            return;
        }
        // Cleared before request_finish so the close and the enter-game panel are requested only
        // once.
        m_time_check = false;

        request_finish();
	}

    public void on_enter_game()
    {
        // The panel is anchored at the bottom, and start_panel runs only when both the object and
        // its component are found.
        GameObject go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_enter_game", e_ui_anchor._e_bottom);
        if (null != go)
        {
            ui_panel_enter_game panel = go.GetComponent<ui_panel_enter_game>();
            if (null != panel)
            {
                panel.start_panel();
            }
        }        
    }

    public void on_check_patch()
    { 
        GameObject go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_check_patch", e_ui_anchor._e_center);
        if (null != go)
        {
            Debug.Log("on_check_patch------------------------show_title 1");
            ui_panel_check_patch panel = go.GetComponent<ui_panel_check_patch>();
            if (null != panel)
            {
                panel.start_panel();
            }
        }
    }

    public void on_check_update()
    {
        GameObject go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_check_update", e_ui_anchor._e_center);
        if (null != go)
        {
            Debug.Log("on_check_update------------------------show_title 1");
            ui_panel_check_update panel = go.GetComponent<ui_panel_check_update>();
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
        // Once the fade from 1 to 0 ends, the tween calls finish on this object by message name.
        // With no tween, finish runs at once.
        m_tw_end_alpha.eventReceiver = this.gameObject;
        m_tw_end_alpha.callWhenFinished = "finish";

        m_tw_end_alpha.from = 1.0f;
        m_tw_end_alpha.to = 0.0f;

        // The tween is reset before it is enabled so the fade replays from full alpha each time.
        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;
    }

    public override void start_panel()
    {
        start();
    }

    public override void start()
    {
        m_time_check = true;
        base.start();
    }

    public override void request_finish()
    {
        mgr_loader.singleton.m_e_post_evt = e_post_load_event._log_in;
        on_enter_game();
        base.request_finish();
    }

    public override void finish()
    {
        base.finish();
    }
}
