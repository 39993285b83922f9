/*
 * Runs the patch step of start-up: it works out which asset bundles must be downloaded, asks the
 * player before downloading, then downloads every bundle and hands each one to the resource
 * manager. start_panel reads the patch URL and decides whether the cache is cleared before start
 * runs. Update then waits for the DownloadManager config before it builds the bundle lists and
 * either prompts or calls on_start_patch_file. The patch_file coroutine drives the downloads and
 * calls request_finish when it is done. finish then opens the terms-of-use request or the
 * table-loading panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ui_panel_check_patch : ui_panel_base
{
    public // start of public variable

    UILabel m_lbl_explain;

    public string m_str_progress = string.Empty;
    public string m_str_tip = string.Empty;


    public // start of RD(Read Only) variable

    GameObject _pb_processor;
    public UILabel _lbl_progress;
    public UILabel _lbl_tip;
    public UISlider _sl_bar;

    public bool _b_check = false;
    public bool _b_load_patch = false;

    /// <summary>
    /// Set only after every bundle has been registered and its WWW disposed, just before
    /// request_finish.
    /// </summary>
    public bool _b_complete = false;

    // 0.0 ~ 1.0
    public float _f_progress = 0.0f;
    public e_progress_patch _progress = e_progress_patch._e_down; // the prefab's setting; a restart skips
    public string _url_info = "http://203.0.113.19/mobile/android_internal/patch_info.xml";
    public List<patch_info> _lst_patch_info = new List<patch_info>();

    public float _hold_time = 5;
    public float _cur_time = 5;

    public bool _clean_cache = false;
    public bool _clean_cache_once = false;
    /// <summary>
    /// Decides how Update counts pending bundles. At 0 or below, the cache was just cleared, so
    /// every bundle is counted as a download. Above 0, only bundles whose version _dm_url reports
    /// as uncached are counted.
    /// </summary>
    int _sav_clean_cache;
    /// <summary>
    /// Compared with the version stored under "_VER_CLEAN_CACHE". Raising it makes every install
    /// clear its cache once on the next start_panel.
    /// </summary>
    public int _ver_clean_cache = 1;
    public bool _show_terms = false;
    
    util_dm_url _dm_url = new util_dm_url();
    
    bool _b_init = false;
    /// <summary>
    /// Names of every non-null bundle. patch_file downloads all of them, whatever their cache
    /// state.
    /// </summary>
    public List<string> _lst_asset = new List<string>();
    public List<string> _lst_remove = new List<string>();
    /// <summary>
    /// Bundles judged to need a download. They are used only to size the prompt and to decide
    /// whether to show it.
    /// </summary>
    List<string> _lst_temp_asset = new List<string>();

    int _total_cnt = 0;

    void Awake()
    {
    }

	void Start()
    {
	}

    void ok_download()
    {
    }
    void cancle_download() {
    }

	void Update()
    {
        if (_progress == e_progress_patch._e_skip)
        {
            return;
        }

        // m_b_start comes from the base panel. _b_init makes this block run once, even while the
        // prompt is still open.
        if (m_b_start == true && _b_init == false
            && DownloadManager.Instance.ConfigLoaded == true)
        {
            _dm_url.build_url();
            float _z_len = 0;
            _total_cnt = DownloadManager.Instance.BuildStates.Length;
            for (int _z_i = 0; _z_i < DownloadManager.Instance.BuildStates.Length; _z_i++)
            {
                BundleBuildState _z_build_state = DownloadManager.Instance.BuildStates[_z_i];
                if (_z_build_state != null)
                {
                    string _z_ab = _z_build_state.bundleName + ".assetBundle";


                    // Example: with _sav_clean_cache 0, a bundle of size 2,500,000 adds 2500 to
                    // _z_len whether or not it is cached.
                    if (_sav_clean_cache <= 0)
                    {
                        _z_len += (_z_build_state.size / 1000.0f);
                        _lst_temp_asset.Add(_z_build_state.bundleName);
                    }
                    else
                    {
                        if (_dm_url.is_version_cached(_z_ab, _z_build_state.version) == false)
                        {
                            _z_len += (_z_build_state.size / 1000.0f);
                            _lst_temp_asset.Add(_z_build_state.bundleName);
                        }
                    }
                    
                    // Added even when cached, so patch_file goes through every bundle. Cached ones
                    // should come back from the cache instead of the network.
                    _lst_asset.Add(_z_build_state.bundleName);
                }
            }

            // Set before the prompt so the next frames do not append the bundles to the lists a
            // second time.
            _b_init = true;
            if (_lst_temp_asset.Count > 0)
            {
                e_ui_msg _z_type = e_ui_msg._e_yes_no;
                string _str_ok = "on_start_patch_file";
                string _str_cancel = "on_quit_fail_patch";
                // Size is divided by 1000 twice in total. The example's 2500 becomes 2.5, which
                // fills the text for key 2004.
                float _z_kb = _z_len / 1000.0f;
                string _str_lbl_notice = string.Format(table_string.singleton.get_string_by_key(2004), _z_kb);
                string _str_title = table_string.singleton.get_string_by_key(2078);
                // The OK and cancel handlers are passed by name along with gameObject, so these
                // method names must match the strings above.
                ui_panel_msg _pl_msg = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, _str_lbl_notice, _z_type, gameObject, _str_ok, _str_cancel);
                if (_pl_msg != null)
                {
                    _pl_msg.set_text_notice_and_btn(_z_type, _str_title, "OK", "CANCEL");
                }
            }
            else
            {
                // Nothing is pending, so downloading starts without asking.
                on_start_patch_file();
            }
           
             
        }
    }

    /// <summary>
    /// Called by name from the download-error dialog. It rebuilds _lst_asset from scratch and
    /// reruns every download without prompting again.
    /// </summary>
    public void on_restart_patch()
    {
        _lst_asset.Clear();
        _lst_temp_asset.Clear();
        for (int _z_i = 0; _z_i < DownloadManager.Instance.BuildStates.Length; _z_i++)
        {
            BundleBuildState _z_build_state = DownloadManager.Instance.BuildStates[_z_i];
            if (_z_build_state != null)
            {
                string _z_ab = _z_build_state.bundleName + ".assetBundle";
                
                _lst_asset.Add(_z_build_state.bundleName);
            }
        }

        // _lst_temp_asset is left empty, and Update does not run its setup again because _b_init
        // stays true.
        StartCoroutine(patch_file(_url_info));
    }

    public void on_quit_fail_patch()
    {
        UnityEngine.Application.Quit();
    }


    public void on_start_patch_file()
    {
        StartCoroutine(patch_file(_url_info));
    }

    /// <summary>
    /// patch_file starts every download at once, then checks one bundle per frame in list order. An
    /// error on the current bundle shows a retry/quit dialog, stops all downloads and ends the
    /// coroutine. Otherwise the coroutine moves on when that bundle's WWW is ready.
    /// </summary>
    public // start of public method

    IEnumerator patch_file(string p_url)
    {
        Debug.Log(string.Format("Download :{0} 0", p_url));

        // Waits here in case the coroutine starts before the DownloadManager config has loaded.
        while (DownloadManager.Instance.ConfigLoaded == false)
        {
            yield return null;
        }

        foreach (string _el_asset in _lst_asset)
        {
            DownloadManager.Instance.StartDownload(_el_asset + ".assetBundle");
        }

        int _z_total = _lst_asset.Count;
        int _z_cur = 0;

        List<string> _lst_bundle = new List<string>();
        // With an empty list the wait loop is skipped, because indexing _lst_asset[0] would fail.
        bool _succeed = (_z_total == 0);

        while (_succeed == false)
        {
            // Only the bundle at _z_cur is examined, so the counter goes up by at most one bundle
            // per frame.
            string _el_asset = _lst_asset[_z_cur];
            string _z_ab = _el_asset + ".assetBundle";

            _lst_bundle.Clear();
            _lst_bundle.Add(_z_ab);

            // A non-null error ends the whole patch. Restarting goes through on_restart_patch,
            // which reruns this coroutine from the beginning.
            string _z_err_msg = DownloadManager.Instance.GetError(_z_ab);
            if (_z_err_msg != null)
            {
                e_ui_msg _z_type = e_ui_msg._e_yes_no;
                string _str_ok = "on_restart_patch";
                string _str_cancel = "on_quit_fail_patch";
                string _str_lbl_notice = table_string.singleton.get_string_by_key(2080);
                ui_panel_msg _pl_msg = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, _z_err_msg, _z_type, gameObject, _str_ok, _str_cancel);
                if (_pl_msg != null)
                {
                    _pl_msg.set_text_notice_and_btn(_z_type, _str_lbl_notice, "OK", "CANCEL");
                }
                
                DownloadManager.Instance.StopAll();

                yield break;
            }

            // A null WWW means the bundle is still downloading, so the slider shows that single
            // bundle's progress. A non-null WWW moves on to the next bundle.
            WWW _z_www = DownloadManager.Instance.GetWWW(_z_ab);
            if (_z_www == null)
            {
                _f_progress = DownloadManager.Instance.ProgressOfBundles(_lst_bundle.ToArray());
            }
            else
            {
                _z_cur++;
                _f_progress = 1.0f;
            }


            if (null != _sl_bar)
            {
                _sl_bar.value = _f_progress;
            }

            if (null != m_lbl_explain)
            {
                // Shows a 1-based index capped at the total. With 3 bundles, _z_cur 0 shows 1/3,
                // and after the last one finishes _z_cur 3 would give 4, which is clamped to 3.
                int _z_view_cur = _z_cur + 1;
                if (_z_view_cur >= _z_total)
                {
                    _z_view_cur = _z_total;
                }

                m_lbl_explain.text = string.Format("Download {0} ({1}/{2})", _el_asset, _z_view_cur, _z_total);
            }

            if (_z_cur >= _z_total)
            {
                _succeed = true;
            }

            // Yields once per check so the UI refreshes between bundles.
            yield return null;

        }

        // Registers each downloaded bundle under its name without the suffix, then disposes its
        // WWW through the DownloadManager.
        foreach (string _el_asset in _lst_asset)
        {
            string _z_name = _el_asset + ".assetBundle" ;
            WWW _www = DownloadManager.Instance.GetWWW(_z_name);

            if (_www != null)
            {
                if (null != mgr_resource.singleton)
                {
                    mgr_resource.singleton.add_assetbundle(_el_asset, _www.assetBundle);
                }
                
                DownloadManager.Instance.DisposeWWW(_z_name);
                _www = null;

            }
        }

        _b_complete = true;
        request_finish();

        yield break;
    }

    /// <summary>
    /// Loads the base tables first, then opens the table-loading panel at the centre anchor.
    /// </summary>
    public void on_load_table()
    {
         mgr_loader.singleton.load_table_base();

         GameObject _go_prefab = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_load_table", e_ui_anchor._e_center);
         if (null != _go_prefab)
         {
             ui_panel_load_table _pl_base = _go_prefab.GetComponent<ui_panel_load_table>();
             if (null != _pl_base)
             {
                 _pl_base.start_panel();
             }
         }
    }

    public void on_enter_game()
    {
        Debug.Log("------------------------show_title 0");
        GameObject _go_prefab = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_enter_game", e_ui_anchor._e_bottom);
        if (null != _go_prefab)
        {
            _go_prefab.SetActive(true);
            ui_panel_enter_game _pl_base = _go_prefab.GetComponent<ui_panel_enter_game>();
            if (null != _pl_base)
            {
                _pl_base.start_panel();
            }
        }
    }

    public void fail_get_url()
    {
        UnityEngine.Application.Quit();
    }

public override void end_panel()
    {
        finish();
    }

    public override void start_panel()
    {
        if (mgr_sound.singleton._bgm_certify != null)
        {
            mgr_sound.singleton.do_music_play(mgr_sound.singleton._bgm_certify, 1.0f);
        }

        // The reset flag is one-shot: it forces skip mode for this run and is cleared at once.
        if (true == mgr_reset.singleton._b_rest)
        {
            _progress = e_progress_patch._e_skip;
            mgr_reset.singleton._b_rest = false;
        }

        if (null != m_lbl_explain)
        {
            m_lbl_explain.text = table_string.singleton.get_string_by_key(2068);
        }

        // The patch URL always comes from the service info, whatever value the field held before.
        _url_info = FenteRio.service_info.singleton._patch_url;
        if (_progress == e_progress_patch._e_down)
        {
            // Without a URL the panel shows an error whose only handler quits, and start is never
            // reached.
            if (string.IsNullOrEmpty(_url_info))
            {
                mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, table_string.singleton.get_string_by_key(2053), e_ui_msg._e_ok, gameObject, "fail_get_url", null);
                return;
            }

            // Both DownloadManager and _dm_url get the same URL, so cache lookups and downloads
            // agree.
            DownloadManager.SetManualUrl(_url_info);
            _dm_url.SetManualUrl(_url_info);
        }
        
        // Only the once-mode reads the saved marker. Example: a fresh install reads 0 for both
        // keys, the version differs from _ver_clean_cache 1, so the cache is cleared in start and
        // the marker is set to 1 for later runs.
        if (_clean_cache_once)
        {
            _sav_clean_cache = PlayerPrefs.GetInt("_CLEAN_CACHE", 0);
            int ver_clean_cache = PlayerPrefs.GetInt("_VER_CLEAN_CACHE", 0);
            if (ver_clean_cache != _ver_clean_cache)
            {
                _sav_clean_cache = 0;
                PlayerPrefs.SetInt("_VER_CLEAN_CACHE", _ver_clean_cache);
            }
        }
        else
        {
            // With once-mode off, Update always uses the cached-version check, and both keys are
            // reset so turning once-mode back on clears the cache again.
            _sav_clean_cache = 1;
            PlayerPrefs.SetInt("_CLEAN_CACHE", 0);
            PlayerPrefs.SetInt("_VER_CLEAN_CACHE", 0);
        }

        start();
    }

    public override void start()
    {
        // _clean_cache clears the cache on every start, separately from the once-mode.
        if (_clean_cache == true)
        {
            Caching.CleanCache();
        }

        // Writing the version before clearing means the next launch reads a value above 0 and
        // skips the clear.
        if (_clean_cache_once == true && _sav_clean_cache == 0)
        {
            PlayerPrefs.SetInt("_CLEAN_CACHE", _ver_clean_cache);
            Caching.CleanCache();
        }

        base.start();

        if (null != _sl_bar)
        {
            _sl_bar.sliderValue = 0.0f;
        }

        // In skip mode, Update returns early, so this is the only path to finishing.
        if (_progress == e_progress_patch._e_skip)
        {
            request_finish();
        }
    }

    public override void request_finish()
    {
        base.request_finish();
    }

    public override void finish()
    {
        Debug.Log("ui_panel_check_patch : finish");

        // _show_terms forces the terms request. Otherwise a stored "TERMS_OF_USE" above 0 goes
        // straight to table loading.
        if (_show_terms == true)
        {
            mgr_gui.singleton.request_terms_of_use();
        }
        else
        {
            int _i_terms_of_use = PlayerPrefs.GetInt("TERMS_OF_USE", 0);
            if (_i_terms_of_use > 0)
            {
                on_load_table();
            }
            else
            {
                mgr_gui.singleton.request_terms_of_use();
            }
        }

        base.finish();
    }
}
