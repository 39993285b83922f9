/*
 * Runs the update-check step of start-up, once the GUI manager reports that service status has
 * arrived from the server. A failed status load shows a message whose handler quits the app. "CHK"
 * notices are shown one by one and end in quitting. A client version below the current one shows
 * an update dialog. "EMG" notices are then shown, each skipped when is_in_time is false. When the
 * chain ends, request_finish runs. finish stores _progress in the GUI manager and opens the patch
 * panel. _cur and _notice are shared by all notice chains as the index and the notice being shown.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ui_panel_check_update : ui_panel_base
{
    public bool _check_server_info = false;

    public // start of public variable
        
    UILabel m_lbl_explain;

    bool _b_init = false;
    int _cur = 0;
    /// <summary>
    /// The notice on screen. The URL handlers read it, and each OK handler clears it before moving
    /// on.
    /// </summary>
    FenteRio.service_info.st_notice _notice = null;
    public e_progress_update _progress = e_progress_update._e_update;

    void Awake()
    {

    }

    void Start()
    {
    }

    void Update()
    {
        if (mgr_gui.singleton == null)
        {
            return;
        }

        // _b_init makes the status handling run once, even though the flag stays true.
        if (mgr_gui.singleton._b_service_status_from_server == true
            && _b_init == false)
        {
            _b_init = true;

            finish_get_service_status_from_server();
        }
    }

    public void finish_get_service_status_from_server()
    {
        // Skip mode has already finished from start, so this returns without showing anything.
        if (_progress == e_progress_update._e_skip)
        {
            return;
        }

        string _str_lbl_notice = string.Empty;
        if (FenteRio.service_info.singleton._b_load_succeed == false)
        {
            _str_lbl_notice = table_string.singleton.get_string_by_key(2053);
            mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, _str_lbl_notice, e_ui_msg._e_ok, gameObject, "on_ok_exit", null);
            return;
        }

        // "CHK" notices come first and return early, so the version check and "EMG" notices are
        // never reached while any exist.
        List<FenteRio.service_info.st_notice> _st_notice = FenteRio.service_info.singleton.get_notice_list("CHK");
        if (_st_notice != null && 0 < _st_notice.Count)
        {
            _cur = 0;
            _notice = null;
            show_msg_check_notice(_st_notice[0]);
            return;
        }

        if (FenteRio.service_info.singleton._st_bundle_version != null)
        {
            string _min = FenteRio.service_info.singleton._st_bundle_version._min;
            string _current = FenteRio.service_info.singleton._st_bundle_version._current;

            // Only _my_version < _min_version and _my_version < _current_version are used below,
            // through TrackedBundleVersionInfo's comparison.
            TrackedBundleVersionInfo _min_version = new TrackedBundleVersionInfo(_min, -1);
            TrackedBundleVersionInfo _my_version = new TrackedBundleVersionInfo(FenteRio.web.singleton._player_setting_identification.current.version, -1);
            TrackedBundleVersionInfo _current_version = new TrackedBundleVersionInfo(_current, -1);

            if (_my_version < _current_version)
            {
                _str_lbl_notice = string.Format("{0}", table_string.singleton.get_string_by_key(2002));

                e_ui_msg _z_type = e_ui_msg._e_ok;
                string _str_yes_notice = "on_later_update";
                string _str_yes_notice_extra = "on_open_url_of_update";
                
                string _str_lbl_title = table_string.singleton.get_string_by_key(2052);
                string _str_lbl_ok = table_string.singleton.get_string_by_key(1003);
                string _str_lbl_cancel = table_string.singleton.get_string_by_key(1004);

                // Below the minimum, the dialog stays single-button. Its OK label uses key 1004,
                // and its handler opens the update URL instead of continuing.
                if (_my_version < _min_version)
                {
                    _str_lbl_ok = table_string.singleton.get_string_by_key(1004);
                    _str_yes_notice = "on_open_url_of_update";
                }
                else if (_my_version < _current_version)
                {
                    // Between the minimum and the current version, the player gets two choices:
                    // continue through on_later_update, or open the store URL.
                    _z_type = e_ui_msg._e_yes_no;
                }

                ui_panel_msg _pl_msg = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, _str_lbl_notice, _z_type, gameObject, _str_yes_notice, _str_yes_notice_extra);
                if (_pl_msg != null)
                {
                    _pl_msg.set_text_notice_and_btn(_z_type, _str_lbl_title, _str_lbl_ok, _str_lbl_cancel);
                }
                return;
            }
        }

        _st_notice = FenteRio.service_info.singleton.get_notice_list("EMG");
        if (_st_notice != null && 0 < _st_notice.Count)
        {
            _cur = 0;
            _notice = null;            
            show_msg_urgent_notice(_st_notice[0]);
            return;
        }

        // Reached only when no notice or update dialog is shown.
        request_finish();
    }

    public void on_later_update()
    {
        // _cur is not reset here. It is still 0 because the "CHK" branch returns before any
        // version dialog appears.
        List<FenteRio.service_info.st_notice> _st_notice = FenteRio.service_info.singleton.get_notice_list("EMG");
        if (_st_notice != null && 0 < _st_notice.Count)
        {
            show_msg_urgent_notice(_st_notice[0]);
            return;
        }

        request_finish();
    }

    /// <summary>
    /// Opens the URL only when one is set. Nothing here continues the start-up chain.
    /// </summary>
    public void on_open_url_of_update()
    {
        string _str_url = string.Empty;
        if (FenteRio.service_info.singleton._st_bundle_version != null
            && false == string.IsNullOrEmpty(FenteRio.service_info.singleton._st_bundle_version._google_url))
        {
            _str_url = FenteRio.service_info.singleton._st_bundle_version._google_url;
            Application.OpenURL(_str_url);
        }
    }

    public void on_ok_exit()
    {
        Application.Quit();
    }

    public void on_open_url_of_check()
    {        
        string _str_url = string.Empty;
        if (FenteRio.service_info.singleton._st_check != null
            && false == string.IsNullOrEmpty(FenteRio.service_info.singleton._st_check._url))
        {
            _str_url = FenteRio.service_info.singleton._st_check._url;
            Application.OpenURL(_str_url);
        }
    }

    public void on_check_patch()
    {
        GameObject _go_prefab = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_check_patch", e_ui_anchor._e_center);
        if (null != _go_prefab)
        {
            Debug.Log("on_check_patch------------------------show_title 1");
            ui_panel_check_patch _pl_base = _go_prefab.GetComponent<ui_panel_check_patch>();
            if (null != _pl_base)
            {
                _pl_base.start_panel();
            }
        }                
    }

    public void on_ok_check_notice()
    {
        _cur++;
        _notice = null;
        List<FenteRio.service_info.st_notice> _st_notice = FenteRio.service_info.singleton.get_notice_list("CHK");
        if (null != _st_notice && _cur < _st_notice.Count)
        {
            show_msg_check_notice(_st_notice[_cur]);
            return;
        }
        else
        {
            // Every "CHK" notice ends in quitting, after the last one is acknowledged.
            Application.Quit();
        }
    }

    public void on_open_url_of_check_notice()
    {
        if (_notice != null && false == string.IsNullOrEmpty(_notice._url))
        {
            Application.OpenURL(_notice._url);
        }
    }

    public void show_msg_check_notice(FenteRio.service_info.st_notice p_notice)
    {
        _notice = p_notice;

        // Start and end values are shown as stored, with no formatting. Unlike the other notice
        // kinds, is_in_time is not checked here.
        string _str_lbl_notice = string.Format("{0} ~ {1} \n {2}", _notice._start_unxs,_notice._end_unxs,_notice._msg);
        e_ui_msg _z_type = e_ui_msg._e_ok;
        string _str_yes_notice = "on_ok_check_notice";
        string _str_yes_notice_extra = "on_open_url_of_check_notice";
        string _str_lbl_title = _notice._title;
        string _str_lbl_ok = table_string.singleton.get_string_by_key(1000);
        string _str_lbl_cancel = table_string.singleton.get_string_by_key(1002);
        // A notice URL turns the dialog into yes/no, with the extra handler opening that URL.
        if (false == string.IsNullOrEmpty(_notice._url))
        {
            _z_type = e_ui_msg._e_yes_no;
            _str_lbl_ok = table_string.singleton.get_string_by_key(1001);
        }

        ui_panel_msg _pl_msg = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, _str_lbl_notice, _z_type, gameObject, _str_yes_notice, _str_yes_notice_extra);
        if (_pl_msg != null)
        {
            _pl_msg.set_text_notice_and_btn(_z_type, _str_lbl_title, _str_lbl_ok, _str_lbl_cancel);
            _pl_msg.set_lock_evt_hide(e_msg_event._e_cancel);
        }
    }

    public void on_ok_urgent_notice()
    {
        _cur++;
        _notice = null;
        List<FenteRio.service_info.st_notice> _st_notice = FenteRio.service_info.singleton.get_notice_list("EMG");
        if (null != _st_notice && _cur < _st_notice.Count)
        {
            show_msg_urgent_notice(_st_notice[_cur]);
            return;
        }
        else
        {
            request_finish();
        }
    }

    public void on_open_url_of_urgent_notice()
    {
        if (_notice != null && false == string.IsNullOrEmpty(_notice._url))
        {
            Application.OpenURL(_notice._url);
        }
    }

    public void show_msg_urgent_notice(FenteRio.service_info.st_notice p_notice)
    {        
        _notice = p_notice;
        // An expired notice is not shown. on_ok_urgent_notice moves on, so a run of expired
        // notices is passed over by nested calls. Example: with three notices and the first two
        // expired, index 2 is shown. If all three are expired, request_finish runs.
        if (_notice.is_in_time() == false)
        {
            on_ok_urgent_notice();
            return;
        }

        string _str_lbl_notice = string.Empty;
        _str_lbl_notice = p_notice._msg;
        _str_lbl_notice = string.Format("{0}", _str_lbl_notice);
        e_ui_msg _z_type = e_ui_msg._e_ok;
        string _str_yes_notice = "on_ok_urgent_notice";
        string _str_yes_notice_extra = "on_open_url_of_urgent_notice";
        string _str_lbl_title = p_notice._title;
        string _str_lbl_ok = table_string.singleton.get_string_by_key(1000);
        string _str_lbl_cancel = table_string.singleton.get_string_by_key(1002);
        if (false == string.IsNullOrEmpty(p_notice._url))
        {
            _z_type = e_ui_msg._e_yes_no;
            _str_lbl_ok = table_string.singleton.get_string_by_key(1001);
        }
        ui_panel_msg _pl_msg = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, _str_lbl_notice, _z_type, gameObject, _str_yes_notice, _str_yes_notice_extra);
        if (_pl_msg != null)
        {
            _pl_msg.set_text_notice_and_btn(_z_type, _str_lbl_title, _str_lbl_ok, _str_lbl_cancel);
            _pl_msg.set_lock_evt_hide(e_msg_event._e_cancel);
        }
    }

    public void on_ok_norm_notice()
    {
        _cur++;
        _notice = null;
        List<FenteRio.service_info.st_notice> _st_notice = FenteRio.service_info.singleton.get_notice_list("NORM");
        if (null != _st_notice && _cur < _st_notice.Count)
        {
            show_msg_norm_notice(_st_notice[_cur]);
            return;
        }
        else
        {
            // After the last "NORM" notice, the index restarts at 0 for the "EMG" list.
            _cur = 0;
            _notice = null;
            _st_notice = FenteRio.service_info.singleton.get_notice_list("EMG");
            if (null != _st_notice && _cur < _st_notice.Count)
            {
                show_msg_urgent_notice(_st_notice[_cur]);
                return;
            }
            else
            {
                request_finish();                
            }
        }
    }

    public void on_open_url_of_norm_notice()
    {
        if (_notice != null && false == string.IsNullOrEmpty(_notice._url))
        {
            Application.OpenURL(_notice._url);
        }
    }

    public void show_msg_norm_notice(FenteRio.service_info.st_notice p_notice)
    {
        _notice = p_notice;
        if (_notice.is_in_time() == false)
        {
            on_ok_norm_notice();
            return;
        }


        string _str_lbl_notice = string.Empty;
        _str_lbl_notice = p_notice._msg;
        _str_lbl_notice = string.Format("{0}", _str_lbl_notice);
        e_ui_msg _z_type = e_ui_msg._e_ok;
        string _str_yes_notice = "on_ok_norm_notice";
        string _str_yes_notice_extra = "on_open_url_of_norm_notice";
        string _str_lbl_title = p_notice._title;
        string _str_lbl_ok = table_string.singleton.get_string_by_key(1000);
        string _str_lbl_cancel = table_string.singleton.get_string_by_key(1002);
        if (false == string.IsNullOrEmpty(p_notice._url))
        {
            _z_type = e_ui_msg._e_yes_no;
            _str_lbl_ok = table_string.singleton.get_string_by_key(1001);
        }
        ui_panel_msg _pl_msg = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, _str_lbl_notice, _z_type, gameObject, _str_yes_notice, _str_yes_notice_extra);
        if (_pl_msg != null)
        {
            _pl_msg.set_text_notice_and_btn(_z_type, _str_lbl_title, _str_lbl_ok, _str_lbl_cancel);
            _pl_msg.set_lock_evt_hide(e_msg_event._e_cancel);
        }
    }

    public override void end_panel()
    {
        finish();
    }

    public override void start_panel()
    {
        if (null != m_lbl_explain)
        {
            m_lbl_explain.text = table_string.singleton.get_string_by_key(2065);
        }

        start();
    }

    public override void start()
    {
        // Registers this panel with the GUI manager while it runs. request_finish clears the
        // registration.
        mgr_gui.singleton._pl_check_update = this;

        base.start();
        
        if (_progress == e_progress_update._e_skip)
        {
            request_finish();
        }
    }

    public override void request_finish()
    {
        mgr_gui.singleton._pl_check_update = null;
        base.request_finish();
    }

    public override void finish()
    {
        // Stores the final progress state in the GUI manager before the patch panel is opened.
        mgr_gui.singleton._process_update = _progress;

        // Hands start-up over to the patch step by creating its panel and calling start_panel.
        on_check_patch();

        base.finish();
    }
}
