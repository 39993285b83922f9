/*
 * Drives a HUD background strip that fades and slides in, then fades and slides back out along the
 * same path. Each strip adds itself to mgr_gui's _lst_hud_bg. When the opening position tween
 * ends, NGUI calls start by name, which runs the optional _query callback.
 */
using UnityEngine;

public class ui_panel_hud_bg : ui_panel_base
{
    public query_empty _query;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public override void end_panel()
    {
        // If either tween is missing, the panel closes at once with no animation.
        if (null == m_tw_end_alpha)
        {
            finish();
            return;
        }
        if (null == m_tw_end_pos)
        {
            finish();
            return;
        }
        m_tw_end_alpha.from = 1f;
        m_tw_end_alpha.to = 0f;
        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;
        m_tw_end_pos.method = _tw_e_method;
        m_tw_end_pos.eventReceiver = gameObject;
        m_tw_end_pos.callWhenFinished = "finish";
        // The position tween runs in reverse, from the saved end point back to the saved start
        // point, and calls finish by name when it is done.
        m_tw_end_pos.from = _v_to;
        m_tw_end_pos.to = _v_from;
        m_tw_end_pos.ResetToBeginning();
        m_tw_end_pos.enabled = true;
    }

    public override void start_panel()
    {
        int depth = 5;
        mgr_gui.adjust_depth(gameObject, depth);
        mgr_gui.singleton._lst_hud_bg.Add(this);
        if (null == m_tw_end_alpha)
        {
            // When a tween is missing the panel finishes without calling start, so _query does not
            // run.
            finish();
            return;
        }
        if (null == m_tw_end_pos)
        {
            finish();
            return;
        }
        m_tw_end_alpha.from = 0f;
        m_tw_end_alpha.to = 1f;
        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;
        m_tw_end_pos.method = _tw_s_method;
        m_tw_end_pos.eventReceiver = gameObject;
        m_tw_end_pos.callWhenFinished = "start";
        // The editor-set endpoints are saved here so that end_panel can play the slide backwards.
        _v_from = m_tw_end_pos.from;
        _v_to = m_tw_end_pos.to;
        m_tw_end_pos.ResetToBeginning();
        m_tw_end_pos.enabled = true;
    }

    public override void start()
    {
        // _query is the hook that runs once the strip has finished sliding in.
        if (_query != null)
            _query();
        base.start();
    }

    public override void request_finish()
    {
        // Clearing the callback first stops a start that arrives later from calling it on a
        // closing panel.
        _query = null;
        base.request_finish();
    }

    public override void finish()
    {
        base.finish();
    }
}
