/*
 * Runs the main HUD panel. Starting it sets its depth, registers it with mgr_gui as _pl_hud and,
 * outside tutorial mode, asks mgr_gui to open the top and bottom backgrounds, the four corner HUD
 * pieces and the reward display. request_finish clears that registration and, outside tutorial
 * mode, closes those pieces along with the eco bar, timer and minimap, then finishes.
 */
using UnityEngine;

public class ui_panel_hud : ui_panel_base
{
    public GameObject _layer_top;
    public bool bTutorial;
    public UILabel _lbl_id;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void on_start_game()
    {
        // Starting the game closes the whole HUD set through the same teardown used elsewhere.
        request_finish();
    }

    public void on_start_eco_bar()
    {
        // on_exit is passed to mgr_gui as the eco bar's callback, so what happens when the bar
        // calls it is the message box below.
        mgr_gui.singleton.request_lobby_eco_bar(new query_empty(on_exit));
    }

    public void on_multi_list()
    {
        mgr_gui.singleton.request_lobby_multi_list();
    }

    public void on_exit()
    {
        string message = "test......";
        mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, message, e_ui_msg._e_ok, null, null, null);
    }

    public void finish_info_char()
    {
        if (null == mgr_gui.singleton)
            return;
        mgr_gui.singleton.request_lobby_eco_bar(new query_empty(on_exit));
    }

    public override void end_panel()
    {
        // This panel has no closing tween, so ending it goes straight to finish.
        finish();
    }

    public override void start_panel()
    {
        int depth = 10;
        // The HUD is drawn at depth 10, above the background strips at depth 5.
        mgr_gui.adjust_depth(gameObject, depth);
        if (null != mgr_gui.singleton)
            mgr_gui.singleton._pl_hud = this;
        // Start runs at once rather than after an opening tween.
        start();
    }

    public override void start()
    {
        obj_control self_control = mgr_obj.singleton.get_self_control();
        // The tutorial flag skips every HUD sub-panel request, so a tutorial HUD only registers
        // itself.
        if (!bTutorial)
        {
            if (null != _lbl_id)
                _lbl_id.text = mgr_wrap_native.singleton._login._nickname;
            mgr_gui.singleton.request_hud_top_bg();
            mgr_gui.singleton.request_hud_bottom_bg();
            mgr_gui.singleton.request_hud_ui(e_ui_anchor._e_bottom_left);
            mgr_gui.singleton.request_hud_ui(e_ui_anchor._e_bottom_right);
            mgr_gui.singleton.request_hud_ui(e_ui_anchor._e_top_left);
            mgr_gui.singleton.request_hud_ui(e_ui_anchor._e_top_right);
            mgr_gui.singleton.request_hud_reward(null);
        }
        base.start();
    }

    public override void request_finish()
    {
        if (null != mgr_gui.singleton)
            mgr_gui.singleton._pl_hud = null;
        // Teardown mirrors start: the same tutorial check decides whether the sub-panels opened in
        // start are closed.
        if (!bTutorial)
        {
            mgr_gui.singleton.disappear_lobby_eco_bar();
            mgr_gui.singleton.disappear_hud_bg();
            mgr_gui.singleton.disappear_hud_ui(e_ui_anchor._e_bottom_left);
            mgr_gui.singleton.disappear_hud_ui(e_ui_anchor._e_bottom_right);
            mgr_gui.singleton.disappear_hud_ui(e_ui_anchor._e_top_left);
            mgr_gui.singleton.disappear_hud_ui(e_ui_anchor._e_top_right);
            mgr_gui.singleton.disappear_hud_reward();
            mgr_gui.singleton.disappear_hud_time();
            mgr_gui.singleton.disappear_hud_minimap();
        }
        finish();
    }

    public override void finish()
    {
        base.finish();
    }
}
