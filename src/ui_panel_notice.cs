/*
 * Shows the active notices from service_info's "NORM" list one after another in a native web view.
 * start opens the first notice that exists, is within its time window and has a URL. The web-view
 * callbacks set the load flag that on_back checks. Each close moves _sequence on and opens the
 * next valid notice in the same way, and the panel finishes when the list runs out.
 * on_btn_close_edit walks the list by the same rules but opens each URL in the external browser.
 */
using UnityEngine;
using System.Collections.Generic;

public class ui_panel_notice : ui_panel_base
{
    public GameObject _bg_layer;
    public UISprite _spr_frame;
    public UILabel _lbl_caption;

    /// <summary>
    /// Index of the notice on screen. It only grows, and reaching the list count ends the panel.
    /// </summary>
    public int _sequence;
    private UniWebView _webview;
    private List<FenteRio.service_info.st_notice> _st_notice_list;

    /// <summary>
    /// False from the moment a page is requested until the web view reports that it has loaded or
    /// closed.
    /// </summary>
    private bool _b_load_web = false;

    private int _frame_height = 100;
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void on_btn_close_edit()
    {
        _sequence++;

        // Skipping works by recursion: each null, expired or URL-less notice adds one nested call
        // until a valid notice is found or the list ends.
        if (null == _st_notice_list || _sequence >= _st_notice_list.Count)
        {
            finish();
            return;
        }

        FenteRio.service_info.st_notice st_noti = _st_notice_list[_sequence];
        if (null == st_noti)
        {
            on_btn_close_edit();
            return;
        }
        if (false == st_noti.is_in_time())
        {
            on_btn_close_edit();
            return;
        }        
        bool b_skip = false;

        string url = st_noti._url;
        if (string.IsNullOrEmpty(url))
        {
            b_skip = true;
        }
        else
        {
            // Unlike on_btn_close, opening a notice here leaves the panel in place. The next call
            // moves past it.
            Application.OpenURL(url);
        }
        if (true == b_skip)
        {
            on_btn_close_edit();
        }
    }

    public void on_btn_close()
    {
        if (null == _webview)
        {
            finish();
            return;
        }

        // The current web view is released before the index moves on.
        mgr_wrap_native.singleton.clean_webview(_webview);

        _sequence++;

        if (null == _st_notice_list || _sequence >= _st_notice_list.Count)
        {
            finish();
            return;
        }        

        FenteRio.service_info.st_notice st_noti = _st_notice_list[_sequence];
        if (null == st_noti)
        {
            on_btn_close();
            return;
        }
        if (false == st_noti.is_in_time())
        {
            on_btn_close();
            return;
        }

        bool b_skip = false;

        string url = st_noti._url;
        if (string.IsNullOrEmpty(url))
        {
            b_skip = true;
        }
        else
        {      
            _b_load_web = false;
            // Both callbacks are registered again before each request, so they point at this panel
            // for the new page.
            mgr_wrap_native.singleton._qy_web_start = new query_empty(load_complete_web);
            mgr_wrap_native.singleton._qy_web_close = new query_empty(close_web);
            _webview = mgr_wrap_native.singleton.request_webviewer(url, _frame_height, 0, 0, 0);
        }
        if (true == b_skip)
        {
            on_btn_close();
        }
    }

    public void set_text()
    {
        if (null != _lbl_caption)
        {
            _lbl_caption.text = table_string.singleton.get_string_by_key(2101);
        }
    }

    public void load_complete_web()
    {
        _b_load_web = true;
    }

    public void close_web()
    {
        // A close counts as loaded, so on_back goes on to on_btn_close instead of ignoring the
        // event.
        _b_load_web = true;
        this.on_back();
    }

    public override bool on_back()
    {
        // The back press is reported as handled in both cases. Before the page has loaded, it does
        // nothing else.
        if (false == _b_load_web)
        {
            return true;
        }
        on_btn_close();
        return true;
    }

    public override void start_panel()
    {
        int depth = 45;
        mgr_gui.adjust_depth(this.gameObject, depth);

        _bg_layer = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_bg", e_ui_anchor._e_center);

        if (null != _bg_layer)
        {
            _bg_layer.layer = this.gameObject.layer;
            mgr_gui.adjust_depth(_bg_layer, depth - 1);
        }
        start();
    }

    public override void request_finish()
    {
        base.request_finish();
    }

    public override void start()
    {
        base.start();
        // The list is fetched again each time start runs, and an empty or missing list ends the
        // panel at once.
        _st_notice_list = FenteRio.service_info.singleton.get_notice_list("NORM");
        int g_height = 100;
        if (null != _spr_frame)
        {            
            // The frame sprite's pixel height is scaled by the screen ratio. For example, a
            // 100-high sprite at ratio 1.5 gives a web view height of 150.
            _frame_height = (int)((float)_spr_frame.height * mgr_gui.singleton.get_screen_ratio());
        }

        if (null == _st_notice_list || 0 >= _st_notice_list.Count)
        {
            finish();
            return;
        }

        // Null, out-of-time and URL-less notices are skipped, as on_btn_close skips them.
        _sequence = 0;
        FenteRio.service_info.st_notice st_noti = _st_notice_list[_sequence];
        while (null == st_noti || false == st_noti.is_in_time() || string.IsNullOrEmpty(st_noti._url))
        {
            _sequence++;
            if (_sequence >= _st_notice_list.Count)
            {
                finish();
                return;
            }
            st_noti = _st_notice_list[_sequence];
        }

        string url = st_noti._url;
        _b_load_web = false;
        mgr_wrap_native.singleton._qy_web_start = new query_empty(load_complete_web);
        mgr_wrap_native.singleton._qy_web_close = new query_empty(close_web);
        _webview = mgr_wrap_native.singleton.request_webviewer(url, _frame_height, 0, 0, 0);
    }

    public override void end_panel()
    {       
        finish();
    }

    public override void finish()
    {
        if (null != _bg_layer)
        {
            GameObject.DestroyObject(_bg_layer);
            _bg_layer = null;
        }
        base.finish();
    }

    public override string type()
    {
        return type_name();
    }
    public static string type_name()
    {
        return "ui_panel_notice";
    }   
}
