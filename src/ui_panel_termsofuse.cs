/*
 * Shows two terms-of-use texts fetched over the web and closes once both are agreed. start_panel
 * sets the depths, downloads the first two terms URLs from service_info into the two labels and
 * fills the captions. Two flags track agreement and flip with each button. Update submits on its
 * own once at least two toggles have happened and both flags are set, and the agree-all button
 * submits at once. finish stores the acceptance in PlayerPrefs and then loads the base tables
 * behind a loading panel.
 */
using UnityEngine;
using System.Collections;

public class ui_panel_termsofuse : ui_panel_base
{
    public GameObject _bg_layer;
    public UILabel _lbl_terms_1;
    public UILabel _lbl_terms_2;
    public UILabel _lbl_cap_terms_1;
    public UILabel _lbl_cap_terms_2;
    public UILabel _lbl_cap_agree_1;
    public UILabel _lbl_cap_agree_2;
    public UILabel _lbl_cap_agree_all;
    
    private bool _b_submit = false;
    /// <summary>
    /// Counts toggles from either button. The automatic submit in Update waits until this reaches
    /// 2.
    /// </summary>
    private int _init = 0;

    /// <summary>
    /// Both flags start as agreed, so only the toggle count keeps Update from submitting straight
    /// away.
    /// </summary>
    private bool _b_agree_1 = true;
    private bool _b_agree_2 = true;

    public string _str_term_1 = string.Empty;
    public string _str_term_2 = string.Empty;
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (_init < 2)
        {
            return;
        }
        if (_b_submit)
        {
            return;
        }        
        // For example, unticking and reticking the first box makes _init 2 with both flags true,
        // so the next frame submits. Unticking both boxes also gives 2, but the panel waits until
        // both are ticked again.
        if (true == _b_agree_1 && true == _b_agree_2)
        {
            on_submit();
        }
	}

    public void on_terms_1()
    {
        if (_b_submit)
        {
            return;
        }
        _b_agree_1 = !_b_agree_1;
        _init++;
    }
       
    public void on_terms_2()
    {
        if (_b_submit)
        {
            return;
        }
        _b_agree_2 = !_b_agree_2;
        _init++;
    }

    public void on_submit_all()
    {
        _b_agree_1 = true;
        _b_agree_2 = true;
        on_submit();
    }

    public void on_submit()
    {        
        // Set before closing so later toggles and Update's automatic submit are ignored.
        _b_submit = true;
        ok_submit();
    }

    public void ok_submit()
    { 
        request_finish();
    }

    public void on_load_table()
    {
        // The loader's base-table load is requested before the loading panel is created and
        // started.
        mgr_loader.singleton.load_table_base();
        GameObject go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_load_table", e_ui_anchor._e_center);
        if (null != go)
        {
            ui_panel_load_table panel = go.GetComponent<ui_panel_load_table>();
            if (null != panel)
            {
                panel.start_panel();
            }
        }
    }
    
    public IEnumerator request_www(int p_idx, string URL)
    {
        WWW stringWWW = new WWW(URL);
        yield return stringWWW;

        if (stringWWW.error == null)
        {
            // Index 0 fills the first label and any positive index fills the second. On failure
            // the label shows the error text instead.
            if (p_idx > 0)
            {
                if (null != _lbl_terms_2)
                {
                    _lbl_terms_2.text = stringWWW.data;
                }
            }
            else
            {
                if (null != _lbl_terms_1)
                {
                    _lbl_terms_1.text = stringWWW.data;
                }                   
            }
        }
        else
        {
            if (p_idx > 0)
            {
                if (null != _lbl_terms_2)
                {
                    _lbl_terms_2.text = stringWWW.error;
                }
            }
            else
            {
                if (null != _lbl_terms_1)
                {
                    _lbl_terms_1.text = stringWWW.error;
                }
            }
        }
        stringWWW.Dispose();
    }

    void set_text()
    {
        if (null != _lbl_cap_terms_1)
        {
            _lbl_cap_terms_1.text = table_string.singleton.get_string_by_key(2091);
        }
        if (null != _lbl_cap_terms_2)
        {
            _lbl_cap_terms_2.text = table_string.singleton.get_string_by_key(2092);
        }
        if (null != _lbl_cap_agree_1)
        {
            _lbl_cap_agree_1.text = table_string.singleton.get_string_by_key(2094);
        }
        if (null != _lbl_cap_agree_2)
        {
            _lbl_cap_agree_2.text = table_string.singleton.get_string_by_key(2095);
        }
        if (null != _lbl_cap_agree_all)
        {
            _lbl_cap_agree_all.text = table_string.singleton.get_string_by_key(2089);
        }
    }
    public override void start_panel()
    {
        int depth = 20;
        mgr_gui.adjust_depth(this.gameObject, depth);

        _bg_layer = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_bg", e_ui_anchor._e_center);

        if (null != _bg_layer)
        {
            _bg_layer.layer = this.gameObject.layer;
            mgr_gui.adjust_depth(_bg_layer, depth - 1);
        }
        if (null != FenteRio.service_info.singleton)        
        {
            // Both downloads start only when at least two URLs are listed. Otherwise the labels
            // keep their current text.
            if (FenteRio.service_info.singleton._terms_url_list.Count >= 2)
            {
                _str_term_1 = FenteRio.service_info.singleton._terms_url_list[0];
                _str_term_2 = FenteRio.service_info.singleton._terms_url_list[1];
                StartCoroutine(request_www(0, _str_term_1));
                StartCoroutine(request_www(1, _str_term_2));
            }                        
        }

        set_text();
        start();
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
        if (null != _bg_layer)
        {
            GameObject.DestroyObject(_bg_layer);
            _bg_layer = null;
        }
        
        // Every path that reaches finish stores the terms flag and starts the table load, after
        // the background is removed.
        PlayerPrefs.SetInt("TERMS_OF_USE", 1);

        on_load_table();

        base.finish();
    }
}
