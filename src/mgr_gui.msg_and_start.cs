/*
 * Builds NGUI popup message panels and other UI objects, loads UI assets through the resource
 * table, and runs the quit, reconnect, server-connect, loading-screen and lobby 3D view flows.
 * Each show_msg variant first closes a message tracked by m_cur_msg_id, then refuses a type
 * already in m_dic_type_msg, creates a panel, registers it under its type and sets its text and
 * buttons. Until remove_type_msg drops an entry, every later request for that type returns null.
 * The create_ui family finds a parent in an anchor array, instantiates a prefab and reparents it
 * so the prefab's own position and scale become local values. Button callbacks are method names on
 * a receiver, so "ok_quit_process" chains to ok_quit within this class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
///////////////////////////////////////////////////////////////////////////////////////////////////
public partial class mgr_gui : MonoBehaviour
{
    /////////////////////////////////////////////////////////////////////////////////////////////////// 
    public ui_panel_msg show_msg(e_ui_msg_type p_msg_type, string p_str_msg, e_ui_msg p_type, GameObject p_receiver, string p_callback_ok, string p_callback_cancel, float p_time, query_empty p_expire_callback)
    {
        // A message tracked by id is closed first and the id is reset to the -1 sentinel, so a new
        // popup never stacks on it.
        if (m_cur_msg_id != -1){ hide_msg(m_cur_msg_id); m_cur_msg_id = -1; }
        // A type with a live entry blocks a second panel of that type, and null comes back before
        // anything is created, so callers must handle null.
        if (m_dic_type_msg.ContainsKey(p_msg_type) == true){ return null; }                                                              

        GameObject e = null;
        // The cached prefab _pf_pl_msg is used when it is set; otherwise the panel is loaded from
        // its resource path. Either way it is parented under the center 2D anchor.
        if (_pf_pl_msg != null) e = create_ui_by_prefabs(_pf_pl_msg, e_ui_anchor._e_center);
        else e = create_ui_by_path("res_ui_base/panel/panel_msg", e_ui_anchor._e_center);
        if (null == e) return null;
        e.SetActive(true);

        ui_panel_msg msg_panel = e.GetComponent<ui_panel_msg>();
        if (null == msg_panel){ return null; }
        // Registering by type here lets hide_type_msg find the panel later and blocks duplicates
        // until remove_type_msg is called.
        m_dic_type_msg.Add(p_msg_type, msg_panel);
        msg_panel.m_type = p_msg_type;
        // Only the processing type gets the extra set_ui_process layout. Every other type keeps
        // the default look.
        if (msg_panel.m_type == e_ui_msg_type._e_processing) msg_panel.set_ui_process();

        // The lifetime and expire callback are handed to the panel, which removes itself after
        // p_time.
        msg_panel.set_auto_destroy(p_time, p_expire_callback);

        // The popup depth comes from the shared singleton. It is applied only when the object
        // carries a UIPanel, and the panel is then flagged so it keeps this custom depth.
        int depth = singleton.get_popup_depth();

        UIPanel panel = e.GetComponent<UIPanel>();
        if (null != panel)
        {
            panel.depth = depth;
            msg_panel.set_use_custon_depth(true);
        }

        // The button layout is set before the text. p_type chooses which buttons appear, for
        // example OK only or OK with Cancel.
        msg_panel.show_msg(p_type);
        msg_panel.set_message(p_str_msg);
        
        // Callback names are stored only together with a receiver. With a null receiver the panel
        // has no target to call, and any callback names passed in are dropped.
        if (null != p_receiver)
        {
            msg_panel.m_receiver = p_receiver;
            msg_panel.m_callback_ok = p_callback_ok;
            msg_panel.m_callback_cancel = p_callback_cancel;
        }
        return msg_panel;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public ui_panel_msg show_msg_by_string_index(e_ui_msg_type p_msg_type, string p_str_msg, e_ui_msg p_type, GameObject p_receiver, string p_callback_ok, string p_callback_cancel)
    {
        if (m_cur_msg_id != -1) { hide_msg(m_cur_msg_id); m_cur_msg_id = -1; }
        if (m_dic_type_msg.ContainsKey(p_msg_type) == true){ return null; }

        // p_str_msg is a string-table key name, not display text. An unknown key returns null
        // before any UI is created.
        string_info info = table_string.singleton.find_info(p_str_msg);
        if (info == null){ return null; }

        // e_ui_msg  왼쪽 작은 ui
        GameObject e = create_ui_by_type(e_panel_type._e_msg, e_ui_anchor._e_center);
        // The panel is built from the _e_msg entry of m_res_ui through create_ui_by_type.
        if (null == e){ return null; }

        ui_panel_msg msg_panel = e.GetComponent<ui_panel_msg>();
        if (null == msg_panel){ return null; }
        m_dic_type_msg.Add(p_msg_type, msg_panel);
        msg_panel.m_type = p_msg_type;
        if (msg_panel.m_type == e_ui_msg_type._e_processing) msg_panel.set_ui_process();
        
        msg_panel.show_msg(p_type);
        // The displayed text is resolved from the same key name that was checked above.
        string msg = table_string.singleton.get_string_by_keyname(p_str_msg);
        msg_panel.set_message(msg);
        
        if (null != p_receiver)
        {
            msg_panel.m_receiver = p_receiver;
            msg_panel.m_callback_ok = p_callback_ok;
            msg_panel.m_callback_cancel = p_callback_cancel;
        }
        return msg_panel;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public ui_panel_msg show_msg_loader(e_ui_msg_type p_msg_type, string p_str_msg, e_ui_msg p_type, GameObject p_receiver, string p_callback_ok, string p_callback_cancel)
    {
        if (m_cur_msg_id != -1) { hide_msg(m_cur_msg_id); m_cur_msg_id = -1; }
        if (m_dic_type_msg.ContainsKey(p_msg_type) == true){ return null; }

        // e_ui_msg 중앙 큰 ui
        GameObject e = create_ui_by_type(e_panel_type._e_loader_msg, e_ui_anchor._e_center);
        // Apart from the _e_loader_msg resource and the loader flag, this follows the same steps
        // as show_msg_by_string_index.
        if (null == e){ return null; }

        ui_panel_msg msg_panel = e.GetComponent<ui_panel_msg>();
        if (null == msg_panel){ return null; }
        // The loader flag is set before registration and text, so the panel knows its mode before
        // show_msg lays it out.
        msg_panel.set_loader(true);
        m_dic_type_msg.Add(p_msg_type, msg_panel);
        msg_panel.m_type = p_msg_type;
        if (msg_panel.m_type == e_ui_msg_type._e_processing) msg_panel.set_ui_process();

        msg_panel.show_msg(p_type);
        msg_panel.set_message(p_str_msg);
        
        if (null != p_receiver)
        {
            msg_panel.m_receiver = p_receiver;
            msg_panel.m_callback_ok = p_callback_ok;
            msg_panel.m_callback_cancel = p_callback_cancel;
        }
        return msg_panel;
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public void hide_type_msg(e_ui_msg_type p_msg_type)
    {
        // 해당하는 창 사라지게 함.
        if (m_dic_type_msg.ContainsKey(p_msg_type) != true){ return; }
        // Indexing is safe because of the ContainsKey check. The entry stays in the dictionary
        // after hide_msg, so freeing the type is left to remove_type_msg.
        ui_panel_msg msg = m_dic_type_msg[p_msg_type];
        msg.hide_msg();
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public void remove_type_msg(e_ui_msg_type p_msg_type)
    {
        // Removing a missing key simply returns false in Dictionary, so calling this for an
        // unregistered type is harmless.
        m_dic_type_msg.Remove(p_msg_type);
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public GameObject create_ui_by_type(e_panel_type p_type, e_ui_anchor p_anchor)
    {
        // The enum's integer value indexes the anchor array. Only the upper bound is checked, so
        // an index past the end returns null instead of throwing.
        int idx = (int)p_anchor;
        if (idx >= m_ui_2d_anchor.Length) { return null; }

        GameObject parents = m_ui_2d_anchor[(int)p_anchor];

        int path_idx = (int)p_type;
        // m_res_ui maps a panel type's integer value to a resource id, which create_ui resolves
        // through table_resource and parents under the anchor.
        GameObject any = create_ui(m_res_ui[path_idx], parents);
        if (any == null){ return null; }

        Transform trans = any.transform;
        // Position and scale are read before reparenting and written back as local values. A
        // prefab saved at (0, 50, 0) ends 50 units above the anchor's origin in the anchor's
        // space, with its rotation reset and its scale kept.
        Vector3 pos = any.transform.position;
        Vector3 scale = any.transform.localScale;
        trans.parent = parents.transform;
        trans.localPosition = pos;
        trans.localRotation = Quaternion.identity;
        trans.localScale = scale;
        return any;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public GameObject create_ui_3d_by_type(e_panel_type p_type)
    {
        // The 3D UI has a single anchor object rather than an array, so only a null check guards
        // it.
        if (null == m_ui_3d_anchor)
        {
            return null;
        }

        GameObject parents = m_ui_3d_anchor;

        int path_idx = (int)p_type;
        GameObject any = create_ui(m_res_ui[path_idx], parents);
        if (any == null)
        {
            return null;
        }

        Transform trans = any.transform;
        Vector3 pos = any.transform.position;
        Vector3 scale = any.transform.localScale;
        trans.parent = parents.transform;
        trans.localPosition = pos;
        trans.localRotation = Quaternion.identity;
        trans.localScale = scale;
        return any;
    }
     /////////////////////////////////////////////////////////////////////////////////////////////////
     public GameObject create_ui_top_by_type(e_panel_type p_type, e_ui_anchor p_anchor)
     {
         int idx = (int)p_anchor;
         // Same steps as create_ui_by_type, but the parent comes from the top anchor array, which
         // has its own length check.
         if (idx >= m_ui_top_anchor.Length) { return null; }
 
         GameObject parents = m_ui_top_anchor[(int)p_anchor];
 
         int path_idx = (int)p_type;
         GameObject any = create_ui(m_res_ui[path_idx], parents);
         if (any == null){ return null; }
 
         Transform trans = any.transform;
         Vector3 pos = any.transform.position;
         Vector3 scale = any.transform.localScale;
         trans.parent = parents.transform;
         trans.localPosition = pos;
         trans.localRotation = Quaternion.identity;
         trans.localScale = scale;
         return any;
     }
     /////////////////////////////////////////////////////////////////////////////////////////////////
     public GameObject create_ui_by_path(string p_path, e_ui_anchor p_anchor)
     {
         int idx = (int)p_anchor;
         if (idx >= m_ui_2d_anchor.Length){ return null; }

         GameObject parents = m_ui_2d_anchor[(int)p_anchor];
         // The asset is loaded from the "ui" bundle by path and instantiated directly, with no
         // table lookup.
         GameObject any = Instantiate(mgr_resource.singleton.Load("ui", p_path)) as GameObject;

         Transform trans = any.transform;
         Vector3 pos = any.transform.position;
         Vector3 scale = any.transform.localScale;
         trans.parent = parents.transform;
         trans.localPosition = pos;
         trans.localRotation = Quaternion.identity;
         trans.localScale = scale;

         return any;
     }

     //////////////////////////////////////////////////////////////////////////////////////////////////
     public GameObject create_ui_by_path(string p_path, GameObject p_parent)
     {
         GameObject any = Instantiate(mgr_resource.singleton.Load("ui", p_path)) as GameObject;
         // With a null parent the instance stays at the scene root with the transform it was
         // instantiated with.
         if (null != p_parent)
         {
             Transform trans = any.transform;
             Vector3 pos = any.transform.position;
             Vector3 scale = any.transform.localScale;
             trans.parent = p_parent.transform;
             trans.localPosition = pos;
             trans.localRotation = Quaternion.identity;
             trans.localScale = scale;
         }

         return any;
     }
         
     //////////////////////////////////////////////////////////////////////////////////////////////////
     public GameObject create_ui_by_prefabs(GameObject p_obj, GameObject p_parent)
     {
         // Clones an already loaded prefab, so no resource lookup is involved.
         GameObject any = Instantiate(p_obj) as GameObject;

         if (null != p_parent)
         {
             Transform trans = any.transform;
             Vector3 pos = any.transform.position;
             Vector3 scale = any.transform.localScale;
             trans.parent = p_parent.transform;
             trans.localPosition = pos;
             trans.localRotation = Quaternion.identity;
             trans.localScale = scale;
         }

         return any;
     }
     /////////////////////////////////////////////////////////////////////////////////////////////////
     public GameObject create_ui_by_prefabs(GameObject p_obj, e_ui_anchor p_anchor)
     {
         int idx = (int)p_anchor;
         // Anchor-based overload: the parent is taken from the 2D anchor array, as in
         // create_ui_by_path.
         if (idx >= m_ui_2d_anchor.Length) { return null; }

         GameObject parents = m_ui_2d_anchor[(int)p_anchor];
         GameObject any = Instantiate(p_obj) as GameObject;

         Transform trans = any.transform;
         Vector3 pos = any.transform.position;
         Vector3 scale = any.transform.localScale;
         trans.parent = parents.transform;
         trans.localPosition = pos;
         trans.localRotation = Quaternion.identity;
         trans.localScale = scale;

         return any;
     }
     /////////////////////////////////////////////////////////////////////////////////////////////////
     public GameObject get_ui_anchor(e_ui_anchor p_anchor)
     {
         int idx = (int)p_anchor;
         // Returns the raw anchor object for callers that parent UI themselves, or null when the
         // index is past the array end.
         if (idx >= m_ui_2d_anchor.Length) { return null; }

         GameObject parents = m_ui_2d_anchor[(int)p_anchor];

         return parents;
     }
     //////////////////////////////////////////////////////////////////////////////////////////////////
    public GameObject create_ui_top_by_path(string p_path, e_ui_anchor p_anchor)
    {
        int idx = (int)p_anchor;
        if (idx >= m_ui_top_anchor.Length){ return null; }

        GameObject parents = m_ui_top_anchor[(int)p_anchor];
        GameObject any = Instantiate(mgr_resource.singleton.Load("ui", p_path)) as GameObject;

        Transform trans = any.transform;
        Vector3 pos = any.transform.position;
        Vector3 scale = any.transform.localScale;
        trans.parent = parents.transform;
        trans.localPosition = pos;
        trans.localRotation = Quaternion.identity;
        trans.localScale = scale;

        return any;
    }
        
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public GameObject create_ui(int p_res, GameObject p_parent)
    {
        // The integer id is looked up in table_resource to get the bundle and asset name. An
        // unknown id is logged and gives null.
        data_resource info = table_resource.singleton.find_info(p_res);
        if (info == null){ Debug.Log("------------------------create_ui_by_type " + p_res); return null; }
        GameObject any = Instantiate(mgr_resource.singleton.Load(info._bundle_name, info._name)) as GameObject;
        if (null != p_parent)
        {
            Transform trans = any.transform;
            Vector3 pos = any.transform.position;
            Vector3 scale = any.transform.localScale;
            trans.parent = p_parent.transform;
            trans.localPosition = pos;
            trans.localRotation = Quaternion.identity;
            trans.localScale = scale;
        }
        return any;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public GameObject create_ui(int p_res, e_ui_anchor p_anchor)
    {
        int idx = (int)p_anchor;
        // This overload takes an anchor, checks it first, and then validates the table entry, the
        // loaded asset and the instance in turn, returning null at the first failure.
        if (idx >= m_ui_2d_anchor.Length){ return null; }

        GameObject parents = m_ui_2d_anchor[(int)p_anchor];

        data_resource info = table_resource.singleton.find_info(p_res);
        if (info == null){
            log_reporter.ReportError("There is no ui resource. p_res = " + p_res);
            return null;
        }
        // Loading with typeof(GameObject) asks only for a GameObject asset, and a null result is
        // logged with the bundle and name.
        UnityEngine.Object res_obj = mgr_resource.singleton.Load(info._bundle_name, info._name, typeof(GameObject));
        if ( null == res_obj)
        {
            Debug.Log(string.Format("error create_ui _info  {0} {1}", info._bundle_name, info._name));
            return null;
        }
        GameObject any = Instantiate(res_obj) as GameObject;
        if ( null == any){ return null; }

        Transform trans = any.transform;
        Vector3 pos = any.transform.position;
        Vector3 scale = any.transform.localScale;
        trans.parent = parents.transform;
        trans.localPosition = pos;
        trans.localRotation = Quaternion.identity;
        trans.localScale = scale;

        return any;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public UIAtlas get_ui_atlas(int p_res)
    {
        data_resource info = table_resource.singleton.find_info(p_res);
        if (info == null)
        {
            log_reporter.ReportError(string.Format("there is no ui atlas resource. id = {0}",p_res));
            return null;
        }
        // The as-cast yields null when the loaded asset is not a UIAtlas, so callers get null for
        // both missing and mistyped assets.
        UIAtlas atlas = mgr_resource.singleton.Load(info._bundle_name, info._name, typeof(UIAtlas)) as UIAtlas;

        return atlas;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public UIAtlas get_ui_atlas_lu(int p_res)
    {
        data_resource info = table_resource.singleton.find_info(p_res);
        if (info == null)
        {
            log_reporter.ReportError(string.Format("there is no ui atlas resource. id = {0}", p_res));
            return null;
        }
        // The "_lu" variant shares the table entry's bundle and differs only by name suffix; an
        // entry named "icons" loads "icons_lu".
        string find_name = string.Format("{0}_lu", info._name);
        UIAtlas atlas = mgr_resource.singleton.Load(info._bundle_name, find_name, typeof(UIAtlas)) as UIAtlas;

        return atlas;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public Texture load_ui_texture(int p_res)
    {
        data_resource info = table_resource.singleton.find_info(p_res);
        if (info == null)
        {
            Debug.Log(string.Format("there is no ui texture resource. id = {0}", p_res));
            return null;
        }

        // The texture is returned as loaded, with no instantiation. A missing table entry is only
        // logged with Debug.Log, not reported as an error.
        Texture texture = mgr_resource.singleton.Load(info._bundle_name, info._name, typeof(Texture)) as Texture;

        return texture;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public UIFont get_ui_font(string p_name)
    {
        // Resources.Load reads from the Resources folders, not the bundles. Each call instantiates
        // a new copy and returns its UIFont component.
        GameObject any = Instantiate(Resources.Load(p_name)) as GameObject;
        if (null != any)
        {
            UIFont font = any.GetComponent<UIFont>();
            return font;
        }

        return null;
    }  

    //////////////////////////////////////////////////////////////////////////////////////////////////
    public void request_quit_application()
    {
        // The collection detail and gacha result panels are told to exit before the quit
        // confirmation is shown.
        if (singleton._pl_collection_detail != null)
        {
            singleton._pl_collection_detail.on_exit();
        }
        if (singleton._pl_gacha_result != null)
        {
            singleton._pl_gacha_result.on_exit();
        }
        // The confirmation text is string-table key 2020. OK calls ok_quit directly, and Cancel
        // has no callback.
        string msg_quit = table_string.singleton.get_string_by_key(2020);
        singleton.show_msg(e_ui_msg_type._e_quite, msg_quit,
            e_ui_msg._e_ok_cancel, this.gameObject, "ok_quit", null);
    }
    public void request_quit_application(string _msg)
    {
        // This overload shows caller-supplied text with a single OK that leads to ok_quit_process
        // instead of quitting at once.
        singleton.show_msg(e_ui_msg_type._e_quite, _msg,
            e_ui_msg._e_ok, this.gameObject, "ok_quit_process", null);
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void session_expired_than_relogin_application()
    {
        // Shown under the reconnecting type, so show_reconnect_msg's hide_type_msg call also hides
        // it. OK routes to relogin_req.
        singleton.show_msg(e_ui_msg_type._e_reconnect_ing, get_coding_string.common.msg_sessin_expired(),
            e_ui_msg._e_ok, this.gameObject, "relogin_req", null);
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void relogin_req()
    {
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void cancel_quit()
    {
        // Clearing the flag marks that no quit sequence is running.
        singleton.m_b_quit_process = false;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void ok_quit_process()
    {
        string msg_process = table_string.singleton.get_string_by_keyname("msg_process_quit");
        // The quit-processing popup auto-closes after m_quit_time, and its OK callback is ok_quit.
        // After it is shown the flag is set and a user update request is sent to the server.
        singleton.show_msg(e_ui_msg_type._e_quite_process, msg_process,
            e_ui_msg._e_none, this.gameObject, "ok_quit", null, m_quit_time, null);
        singleton.m_b_quit_process = true;
        mgr_wrap_net.singleton.send_user_update_req();
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void ok_quit()
    {
        Debug.Log("mgr_gui : ok_quit");
        // The network connection is ended before the native terminate call and the final exit.
        if (null != mgr_network.singleton.network)
        {
            mgr_network.singleton.network.End();
        }
        
        mgr_wrap_native.singleton.terminate_app();

        // 실제 종료시키는 부분.
        if (mgr_network.singleton._b_single)
        {
            Application.Quit();
        }
        else
        {
            // exit web
            FenteRio.web.singleton.game_exit();
        }  
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void get_out_game()
    {
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public void request_exit_game()
    {
        // Hands the scene change to mgr_loader with this fixed scene id.
        mgr_loader.singleton.request_next_scene(100000);
    }
    ///////////////////////////////////////////////////////////////////////////////////////////////// 
    public bool is_free_regen()
    {
        // Always returns false, so callers see regeneration as never free.
        return false;
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public void ok_regen()
    {
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public void show_cash_shop()
    {
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public void cancel_cash_shop()
    {
        // Cancelling the cash shop leads to the same path as leaving the game.
        get_out_game();
    }
    ///////////////////////////////////////////////////////////////////////////////////////////////// 
    public void fail_regen()
    {
        // A failed regeneration also goes to get_out_game.
        get_out_game();
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void show_reconnect_msg()
    {
        // Any connecting panel from ok_reconnect is hidden first so the retry prompt replaces it.
        hide_type_msg(e_ui_msg_type._e_reconnect_ing);
        string clr = table_string.singleton.get_string_by_keyname("txt_color_blue");
        // The text is wrapped in the color code from the string table, and "[-]" closes that NGUI
        // color run. OK calls ok_reconnect, and Cancel calls cancel_reconnect.
        string msg = clr + table_string.singleton.get_string_by_keyname("msg_reconnect_server") + "[-]  ";

        show_msg(e_ui_msg_type._e_reconnect, msg,
            e_ui_msg._e_ok_cancel, this.gameObject, "ok_reconnect", "cancel_reconnect");
    }
    public void show_server_disconnect_msg(string _msg)
    {
        string clr = table_string.singleton.get_string_by_keyname("txt_color_blue");

        // Both callbacks are cancel_reconnect, so pressing OK on this notice terminates the app.
        show_msg(e_ui_msg_type._e_quite, _msg,
            e_ui_msg._e_ok, this.gameObject, "cancel_reconnect", "cancel_reconnect");
    }


    public void ok_reconnect()
    {
        // The app is terminated once two or more reconnect attempts are counted. With a count of 1
        // the code goes on to try again, and with 2 it stops.
        if (mgr_network.singleton.network._reconnect_try_count >= 2)
        {
            // 어플 꺼버림.
            mgr_wrap_native.singleton.terminate_app();
            return;
        }
        mgr_network.singleton.network.reconnect_gs();
        // A connecting popup with no buttons is shown under the reconnecting type, and the next
        // show_reconnect_msg hides it.
        singleton.show_msg_by_string_index(e_ui_msg_type._e_reconnect_ing, "msg_connect_server", e_ui_msg._e_none, null, null, null);

        if (m_ingame == true)
        {
        }
    }

    public void cancel_reconnect()
    {
        // Declining to reconnect ends the app through the native wrapper.
        mgr_wrap_native.singleton.terminate_app();
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void request_finish_all_panel()
    {
        // The stacked panels close and leave the stack, and the input lock they set goes with them.
        foreach (panel_stack_data _data in _current_ui_stack)
        {
            // Entries without a panel are skipped, but the stack is cleared afterwards either way.
            if (null != _data._panel) _data._panel.request_finish();
        }
        _current_ui_stack.Clear();
        // Input is unlocked only after every stacked panel has been asked to finish.
        mgr_input.singleton._lock = false;
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void on_msg_payment(string p_cmd)
    {
        string msg = string.Empty;
        // The comparison is ordinal and case-sensitive. Only "CANCEL" and "FAIL" show a message,
        // and any other command is ignored.
        if (p_cmd == "CANCEL")
        {
            msg = table_string.singleton.get_string_by_keyname("msg_cancel_payment");
            show_msg(e_ui_msg_type._e_normal, msg, e_ui_msg._e_ok, null,
            null, null);
        }
        else if (p_cmd == "FAIL")
        {
            msg = table_string.singleton.get_string_by_keyname("msg_fail_payment");
            show_msg(e_ui_msg_type._e_normal, msg, e_ui_msg._e_ok, null,
            null, null);
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void OnApplicationPause(bool p_pause)
    {
        if (p_pause == true)
        {
            // The current time scale is saved before zeroing, so a resume restores it; a game
            // running at 0.5 returns to 0.5, not 1.
            _sav_time_scale = Time.timeScale;
            Time.timeScale = 0.0f;
            return;
        }
        
        // On resume the saved scale is restored. If no pause came first, this is whatever
        // _sav_time_scale already holds.
        Time.timeScale = _sav_time_scale;
    }
    public void on_write_review()
    {
    }
    public void ok_write_review()
    {
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    // 공지 메시지가 도착하면 호출돤다.
    public void receive_notice(string p_message)
    {
    }
    public void show_tip()
    {
    }
    //////////////////////////////////////////////////////////////////////////////////////////////////
    public ui_panel_msg show_msg_by_path(e_ui_msg_type p_msg_type, string p_str_msg, e_ui_msg p_type, GameObject p_receiver, string p_callback_ok, string p_callback_cancel)
    {
        if (m_cur_msg_id != -1) { hide_msg(m_cur_msg_id); m_cur_msg_id = -1; }
        if (m_dic_type_msg.ContainsKey(p_msg_type) == true){ return null; }

        // e_ui_msg 중앙 큰 ui
        GameObject e = create_ui_top_by_path("res_ui_base/panel_msg", e_ui_anchor._e_center);
        if (null == e) { return null; }

        ui_panel_msg msg_panel = e.GetComponent<ui_panel_msg>();
        if (null == msg_panel) { return null; }
        // Marked as a loader panel like show_msg_loader, with the same registration and callback
        // steps.
        msg_panel.set_loader(true);
        m_dic_type_msg.Add(p_msg_type, msg_panel);
        msg_panel.m_type = p_msg_type;
        if (msg_panel.m_type == e_ui_msg_type._e_processing) msg_panel.set_ui_process();

        msg_panel.show_msg(p_type);
        msg_panel.set_message(p_str_msg);

        if (null != p_receiver)
        {
            msg_panel.m_receiver = p_receiver;
            msg_panel.m_callback_ok = p_callback_ok;
            msg_panel.m_callback_cancel = p_callback_cancel;
        }
        return msg_panel;
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void ok_open_url()
    {
        string market_url = string.Empty;
        market_url = "http://m.update-portal.example/link/update/index.php?gid=app_publisher&market=5&apptype=36";
        // Opens the fixed update page in the device's browser through Application.OpenURL.
        Application.OpenURL(market_url);
    }
    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void request_checking_patch()
    {
        // The panel is created under the center anchor and started only when it carries the
        // matching component.
        GameObject any = singleton.create_ui_by_path("res_ui_base/panel/panel_check_patch", e_ui_anchor._e_center);
        if (null != any)
        {
            ui_panel_check_patch check = any.GetComponent<ui_panel_check_patch>();
            if (null != check)
            {
                check.start_panel();
            }
        }
    }
    public void request_connect_sns()
    {
        // Does nothing when no enter-game panel is present.
        if (null == _pl_enter_game) return;
        _pl_enter_game.on_connect_sns();

    }

    /////////////////////////////////////////////////////////////////////////////////////////////////
    public void request_checking_update()
    {
        GameObject any = singleton.create_ui_by_path("res_ui_base/panel/panel_check_update", e_ui_anchor._e_center);
        if (null != any)
        {
            ui_panel_check_update check = any.GetComponent<ui_panel_check_update>();
            if (null != check)
            {
                check.start_panel();
            }
        }
    }

    // connect 디버깅 접속 완료시 호출
    public void complete_connect_server()
    {
        // Only the normal server type moves the connect panel on to the game-server step.
        if (_pl_connect_server == null) return;
        if (mgr_network.singleton._server_type == e_server_type._e_normal)
        {
           _pl_connect_server.on_connect_gs();
        }
    }
    // connect 웹서버 접속 완료시 호출.
    public void complete_connect_web_server()
    {
        // The processing popup and any nickname panel are closed before the web-connect panel is
        // checked, so they close even when that panel is missing.
        singleton.hide_type_msg(e_ui_msg_type._e_processing);
        if (null != _pl_nickname) _pl_nickname.request_finish();
        if (_pl_connect_web == null) return;
        // The web server type loads base data. The normal type goes straight on to the game-server
        // connection.
        if (mgr_network.singleton._server_type == e_server_type._e_web) _pl_connect_web.set_base_data();
        else if (mgr_network.singleton._server_type == e_server_type._e_normal) _pl_connect_web.on_connect_gs();
    }

    public void complete_connect_gs()
    {
        // Finishes the game-server connect panel if one is present.
        if (null == _pl_connect_gs) return;
        _pl_connect_gs.request_finish();
    }

    public void complete_enter_game()
    {
        // Finishes the enter-game panel if one is present.
        if (_pl_enter_game == null) return;
        _pl_enter_game.request_finish();
    }
    public void request_show_btn_start()
    {
        if (_pl_enter_game == null) return;
        // Asks the enter-game panel to show its start button.
        _pl_enter_game.on_show_btn_start();
    }
    public void request_nickname()
    {
        // Same pattern as the patch and update checks: create under the center anchor, then start
        // the panel.
        GameObject any = singleton.create_ui_by_path("res_ui_base/panel/panel_nicname", e_ui_anchor._e_center);
        if (null != any)
        {
            ui_panel_nicname name = any.GetComponent<ui_panel_nicname>();
            if (null != name)
            {
                name.start_panel();
            }
        }
    }
    public void request_nickname_query(string p_nick, string p_error)
    {
        // The query result is passed on only when a nickname panel is present. Otherwise it is
        // dropped.
        if (_pl_nickname != null)
        {
            _pl_nickname._query_result(p_nick, p_error);
        }
    }

    public void request_load()
    {
        // Any existing load panel is destroyed and the reference cleared before a new one is
        // created, so two loading screens are never live through this path.
        if (null != _pl_load)
        {
            UnityEngine.Object.DestroyObject(_pl_load.gameObject);
            _pl_load = null;
        }
        GameObject any = singleton.create_ui_by_path("res_ui_base/panel/panel_load", e_ui_anchor._e_center);
        if (null != any)
        {
            ui_panel_load load = any.GetComponent<ui_panel_load>();
            if (null != load)
            {
                ui_panel_load.load_type type = ui_panel_load.load_type.normal;
                // The first-load flag is used once: the first call picks the first layout and
                // turns the flag off, so later calls get the normal layout.
                if (mgr_loader.singleton.is_first_load() == true)
                {
                    type = ui_panel_load.load_type.first;
                    mgr_loader.singleton.set_first_load_off();
                }
                
                // When a quest is active, its _b_ctl_ui_load value is copied to the panel.
                obj_quest quest = mgr_quest.singleton.get_active();
                if (null != quest)
                {
                    load._b_ctl_quest = quest._b_ctl_ui_load;
                }

                // Initialization has to come before start_panel. Here the completion callback is
                // cleared to null.
                load.initialize_before_first_update(type);
                load._query_compl = null;
                load.start_panel();
            }
        }

    }

    public void request_load(query_empty p_query)
    {
        if (null != _pl_load)
        {
            UnityEngine.Object.DestroyObject(_pl_load.gameObject);
            _pl_load = null;
        }
        GameObject any = singleton.create_ui_by_path("res_ui_base/panel/panel_load", e_ui_anchor._e_center);
        if (null != any)
        {
            ui_panel_load load = any.GetComponent<ui_panel_load>();
            if (null != load)
            {
                ui_panel_load.load_type type = ui_panel_load.load_type.normal;
                if (mgr_loader.singleton.is_first_load() == true)
                {
                    type = ui_panel_load.load_type.first;
                    mgr_loader.singleton.set_first_load_off();
                }

                obj_quest quest = mgr_quest.singleton.get_active();
                if (null != quest)
                {
                    load._b_ctl_quest = quest._b_ctl_ui_load;
                }

                load.initialize_before_first_update(type);
                // Same as the parameterless overload, except that p_query is kept as the panel's
                // completion callback.
                load._query_compl = p_query;
                load.start_panel();
            }
        }

    }
    public void set_load_progress(string p_name, float p_val)
    {
        // Progress updates are ignored while no load panel is present.
        if (null == _pl_load){ return; }
        _pl_load.set_load_file(p_name);
        _pl_load.set_pb_value(p_val);
    }

    public void complete_load(bool p_b_game)
    {
        if (null == _pl_load){ return; }
        // _b_game is set before request_finish so the panel can read it while finishing.
        _pl_load._b_game = p_b_game;
        _pl_load.request_finish();
    }

    public void set_sprite_bg(string p_name)
    {
        // Without a background panel the sprite change is skipped.
        if (null == _pl_background){ return; }
        _pl_background.set_sprite(p_name);
    }

    public void enable_collider_bg(bool p_val)
    {
        if (null == _pl_background) { return; }
        // Turns the background panel's collider on or off, and does nothing when that panel is
        // missing.
        _pl_background.enable_collider(p_val);
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////// 
    // 의상화면쪽의 3d on/off
    public void view_collect_3d(bool p_val)
    {
        // Only acts when the lobby type is lobby_3d. In every other lobby type the call returns at
        // once.
        if (_lobby_type != e_lobby_type.lobby_3d) { return; }

        if (p_val == true)
        {
            singleton._ui_3d_cam.gameObject.SetActive(true);
            if (null != mgr_input.singleton)
            {
                mgr_input.singleton.set_orbit(true);
            }

            if (mgr_obj.singleton != null)
            {
                mgr_obj.singleton.view_hud_char_info(false);
                mgr_obj.singleton.view_main_char_info_3d(true);
                mgr_obj.singleton.active_char_ui_info(false);
            }
        }
        else
        {
            // Turning the view off rebuilds the 3D lobby, hides the 3D UI camera, turns orbit off
            // and restores the HUD character info.
            mgr_loader.singleton.create_lobby_3d();
            singleton._ui_3d_cam.gameObject.SetActive(false);
            if (null != mgr_input.singleton)
            {
                mgr_input.singleton.set_orbit(false);
            }
            if (mgr_obj.singleton != null)
            {
                mgr_obj.singleton.view_hud_char_info(true);
                mgr_obj.singleton.view_main_char_info_3d(false);
            }
        }

        // Team display is the inverse of p_val: true hides the 3D team and false shows it.
        obj_control control = mgr_obj.singleton.get_self_control();
        if (control != null)
        {
            control.set_uichar_3d_team(!p_val);
        }
    }
    ///////////////////////////////////////////////////////////////////////////////////////////////// 
    public void view_square_3d(bool p_val)
    {
        if (p_val == true)
        {
            // Entering builds the square scene before the 3D camera is activated and orbit input
            // is switched on.
            mgr_loader.singleton.create_square();
            singleton._ui_3d_cam.gameObject.SetActive(true);
            if (null != mgr_input.singleton)
            {
                mgr_input.singleton.set_orbit(true);
            }

            if (mgr_obj.singleton != null)
            {
                mgr_obj.singleton.view_hud_char_info(false);
                mgr_obj.singleton.view_main_char_info_3d(true);
                mgr_obj.singleton.active_char_ui_info(false);
            }

            obj_control control = mgr_obj.singleton.get_self_control();
            if (control != null)
            {
                // Team activation happens only on entry. The exit branch leaves team state
                // unchanged.
                control.set_active_team(p_val);
            }
        }
        else
        {
            // Leaving rebuilds the 3D lobby and undoes the camera, orbit and HUD changes.
            mgr_loader.singleton.create_lobby_3d();
            singleton._ui_3d_cam.gameObject.SetActive(false);
            if (null != mgr_input.singleton)
            {
                mgr_input.singleton.set_orbit(false);
            }
            if (mgr_obj.singleton != null)
            {
                mgr_obj.singleton.view_hud_char_info(true);
                mgr_obj.singleton.view_main_char_info_3d(false);
            }
        }
    }
    ///////////////////////////////////////////////////////////////////////////////////////////////// 
    public void view_square(bool p_val)
    {
        if (p_val == true)
        {
            // Unlike view_square_3d, this toggles input and HUD only and creates no scene.
            if (null != mgr_input.singleton)
            {
                mgr_input.singleton.set_orbit(true);
            }

            if (mgr_obj.singleton != null)
            {
                mgr_obj.singleton.view_hud_char_info(false);
                mgr_obj.singleton.view_main_char_info_3d(true);
                mgr_obj.singleton.active_char_ui_info(false);
            }
        }
        else
        {
            if (null != mgr_input.singleton)
            {
                mgr_input.singleton.set_orbit(false);
            }
            if (mgr_obj.singleton != null)
            {
                mgr_obj.singleton.view_hud_char_info(true);
                mgr_obj.singleton.view_main_char_info_3d(false);
            }
        }

        // The scene's render objects and the player's team follow p_val in both branches.
        mgr_loader.singleton._db_scene.set_active_render_obj(p_val);
        obj_control control = mgr_obj.singleton.get_self_control();
        if (control != null)
        {
            control.set_active_team(p_val);
        }
    }
}
