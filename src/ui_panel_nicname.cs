/*
 * Collects a nickname and sends it for registration. start_panel raises the panel to depth 20,
 * puts a background layer at 19 beneath it, registers the panel with mgr_gui as _pl_nickname and
 * fills the captions. send_nicname checks the input, shows a processing message and sends the
 * request. _query_result handles the reply by either showing the error or closing the panel.
 * finish removes the background layer and the processing message.
 */
using UnityEngine;

public class ui_panel_nicname : ui_panel_base
{
    public GameObject m_bg_layer;
    public UIInput m_inp_nicname;
    public string m_str_nicname = null;
    public UIEventTrigger m_btn_msg;
    public UILabel m_lbl_input;
    public UILabel m_lbl_caption;
    public UILabel m_lbl_create;
    public UILabel m_lbl_explain;

    public string m_str_limit = "2";
   
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void set_text()
    {
        if (null != m_lbl_input)
        {
        }
        if (null != m_lbl_caption)
        {
            // Captions come from the string table by numeric key. The input label is left
            // unchanged.
            m_lbl_caption.text = table_string.singleton.get_string_by_key(2073);
        }
        if (null != m_lbl_explain)
        {
            m_lbl_explain.text = table_string.singleton.get_string_by_key(2072);
        }
        if (null != m_lbl_create)
        {
            m_lbl_create.text = table_string.singleton.get_string_by_key(2074);
        }
    }

    public void on_request_friend()
    {
        // The friend-request panel opens centred, and start_panel runs only when its component is
        // found.
        GameObject go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel_request_friend", e_ui_anchor._e_center);
        if (null != go)
        {
            ui_panel_request_friend panel = go.GetComponent<ui_panel_request_friend>();
            if (null != panel)
            {
                panel.start_panel();
            }
        }        
    }

    public void send_nicname()
    {
        if (null == m_inp_nicname)
        {
            return;
        }
        Debug.Log("---------------------------------------------------send_nicname");
        // NGUI markup symbols are stripped first, so the checks below run on the visible text.
        // Input that is empty after stripping is dropped without any message.
        string nicname_val = NGUITools.StripSymbols(m_inp_nicname.text);
        if (string.IsNullOrEmpty(nicname_val))
        {
            return;   
        }

        #region 금지어 체크
        // Any space rejects the name with message 2083 before the banned-word check runs. A banned
        // word gives message 2084.
        if (nicname_val.Contains(" "))
        {
            string smsg = table_string.singleton.get_string_by_key(2083);
            mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal,
                                       smsg,
                                       e_ui_msg._e_ok,
                                       null,
                                       null,
                                       null);
            return;
        }
        if (false == table_banned_word.singleton._chk_nick.is_valid(nicname_val))
        {
            string smsg = table_string.singleton.get_string_by_key(2084);
            mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal,
                                       smsg,
                                       e_ui_msg._e_ok,
                                       null,
                                       null,
                                       null);
            return;
        }
        #endregion

        // The processing message stays up until a failed reply hides it or finish hides it.
        mgr_gui.singleton.show_msg(e_ui_msg_type._e_processing,
                                   string.Empty,
                                   e_ui_msg._e_none,
                                   null,
                                   null,
                                   null);

        // The name is stored only after it has passed both checks.
        m_str_nicname = nicname_val;
        mgr_wrap_net.singleton.send_nickname_register_req(m_str_nicname);
        // Disabled so no second request goes out while one is pending. Only the failure branch of
        // _query_result enables it again.
        m_btn_msg.enabled = false;
    }

    public void _query_result(string p_val, string p_error)
    {
        Debug.Log("_query_result------------login fail");
        string smsg = string.Empty;
        // An empty p_val counts as failure. The processing message gives way to the server's
        // error text and the button is re-enabled.
        if (string.IsNullOrEmpty(p_val))
        {
            m_btn_msg.enabled = true;
            smsg = p_error;
            mgr_gui.singleton.hide_type_msg(e_ui_msg_type._e_processing);
            
            mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal,
                                       smsg,
                                       e_ui_msg._e_ok,
                                       null,
                                       null,
                                       null);
        }
        else
        {
            // On success the panel closes through request_finish, which clears the mgr_gui
            // registration. finish later hides the processing message.
            request_finish();
        }
    }

    public override void start_panel()
    {
        int depth = 20;
        mgr_gui.adjust_depth(this.gameObject, depth);

        m_bg_layer = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_bg", e_ui_anchor._e_center);
        m_bg_layer.layer = this.gameObject.layer;
        // The background is placed one depth below the panel so it is drawn behind it.
        mgr_gui.adjust_depth(m_bg_layer.gameObject, depth - 1);

        // The registration made here is cleared again in request_finish.
        mgr_gui.singleton._pl_nickname = this;
        set_text();
        base.start_panel();
    }

    public override void start()
    {
        if (null != mgr_gui.singleton.m_bg)
        {
            // The shared background held by mgr_gui is destroyed and its reference cleared before
            // the captions are set and the base start runs.
            GameObject.DestroyObject(mgr_gui.singleton.m_bg);
            mgr_gui.singleton.m_bg = null;
        }
        set_text();
        base.start();
    }
    
    public override void end_panel()
    {
        // Both tweens are required. If either is missing, the panel finishes at once without
        // animating.
        if (null == m_tw_end_alpha)
        {
            finish();
            return;
        }

        if (null == m_tw_start_scale)
        {
            finish();
            return;
        }

        m_tw_end_alpha.from = 1.0f;
        m_tw_end_alpha.to = 0.0f;

        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;

        m_tw_end_alpha.ResetToBeginning();

        if (null == m_tw_start_scale)
        {
            return;
        }

        // The tween's original start scale is read before from is overwritten. The closing tween
        // then runs from the current scale back to that opening scale and calls finish when it
        // ends.
        Vector3 scale = m_tw_start_scale.from;
        m_tw_start_scale.eventReceiver = this.gameObject;
        m_tw_start_scale.callWhenFinished = "finish";

        m_tw_start_scale.from = this.transform.localScale;
        m_tw_start_scale.to = scale;

        m_tw_start_scale.ResetToBeginning();
        m_tw_start_scale.enabled = true;
    }

    public override void request_finish()
    {
        mgr_gui.singleton._pl_nickname = null;
        base.request_finish();
    }

    public override void finish()
    {
        // The processing message is hidden here too, when the panel closes after a success.
        if (null != m_bg_layer)
        {
            GameObject.DestroyObject(m_bg_layer);
            m_bg_layer = null;
        }
        mgr_gui.singleton.hide_type_msg(e_ui_msg_type._e_processing);
        base.finish();
    }
}
