/*
 * Lets the player pick a game server from a list shown in rows of an NGUI UIWrapContent.
 * start_panel registers the panel with mgr_gui as _pl_sel_server and stacks the background, the
 * panel and the wrap content at depths 19, 20 and 21. It fades the panel in before start runs.
 * set_info shows the previously selected server, sizes the wrap content from the server list and
 * prepares the full and recommended lists. on_initialize fills rows as the wrap content places
 * them, and groups registered through add_ui_group share one selection switch.
 */
using UnityEngine;
using System.Collections.Generic;
using FenteRio;

public class ui_panel_select_server : ui_panel_base
{
    public GameObject _bg_layer;
    /// <summary>
    /// Setting this in the Inspector makes the next Update call set_info in test mode. In that mode
    /// a list of _cnt_test empty entries is built when service_info has no server list.
    /// </summary>
    public bool _b_test = false;
    bool _b_test_lst = false;
    public bool _b_drag = false;
    public UILabel _lbl_pre_server;    
    public UILabel _lbl_cap_pre_server;    
    public UILabel _lbl_cap_total;    
    public UILabel _lbl_cap_reco; 

    public UIWrapContent _ui_wrap_cont;

    public ui_server_lst _ui_server_lst;
    public ui_reco_server_lst _ui_reco_server_lst;

    public bool _b_clear;
    public List<ui_gp_server_lst> _lst_group = new List<ui_gp_server_lst>();

    public int _cnt_test = 45;
    /// <summary>
    /// Number of server entries per row, used to round the entry count up to a row count.
    /// </summary>
    public int _item = 10;
    public int _slot = 1;

    public int _idx_selected = -1;

    public List<int> _lst_row = new List<int>();
	// Use this for initialization
    void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (_b_test)
        {
            _b_test = false;
            _b_test_lst = true;
            set_info();           
        }
	}

    public void set_text()
    {
        if (null != _lbl_cap_pre_server)
        {
            _lbl_cap_pre_server.text = table_string.singleton.get_string_by_key(1013);
        }
        if (null != _lbl_cap_total)
        {
            _lbl_cap_total.text = table_string.singleton.get_string_by_key(1011);
        }
        if (null != _lbl_cap_reco)
        {
            _lbl_cap_reco.text = table_string.singleton.get_string_by_key(1012);
        }
        
    }

    public void set_info()
    {
        if (null == _ui_wrap_cont)
        {
            return;
        }
        if (null != _lbl_pre_server)
        {
            _lbl_pre_server.text = string.Empty;
        }

        // on_initialize fills each row whenever the wrap content places it.
        _ui_wrap_cont.onInitializeItem = on_initialize;

        List<service_info.st_gsg_info> lst_info = null;
        if (null != service_info.singleton)
        {
            lst_info = service_info.singleton._st_gsg_info_list;
        }

        if (null == lst_info)
        {
            if (true == _b_test_lst)
            {
                // The test flag is used up here, so a later call without a server list returns
                // early again.
                _b_test_lst = false;
                lst_info = new List<service_info.st_gsg_info>();
                for (int i = 0; i < _cnt_test; ++i)
                {
                    lst_info.Add(null);
                }
            }
            else
            {
                return;
            }
        }
        else
        { 
            // Pre-Server Info
            service_info.st_gsg_info st_gsg = mgr_gui.singleton._sel_gsg_info;
            if (null != st_gsg)
            {
                string gsg_color = mgr_gui.WHITE_COLOR;
                // The status sets the colour: "FULL" is red, "NEW" is green and anything else is
                // white.
                if (st_gsg._status == "FULL")
                {
                    gsg_color = mgr_gui.RED_COLOR;
                }
                else if (st_gsg._status == "NEW")
                {
                    gsg_color = mgr_gui.GREEN_COLOR;
                }

                if (null != _lbl_pre_server)
                {
                    if (string.IsNullOrEmpty(st_gsg._name))
                    {
                        // The colour code comes first and the NGUI closing tag last. For code 3
                        // named Alpha the label reads 3. Alpha in the chosen colour, and the URL
                        // stands in when the name is empty.
                        _lbl_pre_server.text = string.Format("{2}{0}. {1}{3}", st_gsg._code, st_gsg._url, gsg_color, "[-]");
                    }
                    else
                    {
                        _lbl_pre_server.text = string.Format("{2}{0}. {1}{3}", st_gsg._code, st_gsg._name, gsg_color, "[-]");
                    }
                }
                
            }
        }        

        int cnt_data = lst_info.Count;
        // Division rounds up so a partial last row is kept. For example, 45 entries with _item 10
        // gives 5 rows.
        int cnt_row = (cnt_data + _item - 1) / _item;
        
        // maxIndex stays 0 and minIndex goes negative, so the wrap content numbers rows downward
        // from 0.
        _ui_wrap_cont.maxIndex = 0;
        if (cnt_data <= 0)
        {
            // With no entries the wrap content is hidden, and both server lists are left as they
            // were.
            _ui_wrap_cont.gameObject.SetActive(false);
            return;
        }        

        // With 4 rows, _lst_row becomes [4,3,2,1,0] and minIndex becomes -3. With 5 entries,
        // cnt_row is 1, giving [0] and minIndex -1: NGUI reads equal bounds as no bounds.
        if (1 == cnt_row)
        {
            _lst_row.Add(0);
            _ui_wrap_cont.minIndex = -cnt_row;
        }
        else
        {
            int idx_cur = cnt_row;
            for (int i = idx_cur; i >= 0; --i)
            {
                _lst_row.Add(i);
            }
            _ui_wrap_cont.minIndex = -(cnt_row - 1);
        }
       
        _ui_wrap_cont.gameObject.SetActive(true);
        // Re-sorts the items for the new bounds. NGUI updates each item as it does so, and that
        // reaches on_initialize.
        _ui_wrap_cont.SortBasedOnScrollMovement();

        // The full list receives this panel and is then hidden, while the recommended list is
        // shown and filled, so the recommended view is displayed first.
        if (null != _ui_server_lst)
        {
            _ui_server_lst.set_info(this);
            _ui_server_lst.gameObject.SetActive(false);
        }
        if (null != _ui_reco_server_lst)
        {
            _ui_reco_server_lst.gameObject.SetActive(true);
            _ui_reco_server_lst.set_info(this);
        }
    }
        
    public void on_initialize(GameObject go, int wrapIndex, int realIndex)
    {
        // Real indexes run 0, -1, -2 and so on, so the absolute value gives rows 0, 1 and 2.
        int rowIndex = System.Math.Abs(realIndex);

        ui_gp_server_lst group = go.GetComponent<ui_gp_server_lst>();
        if (null != group)
        {
            group.set_idx(rowIndex, this);
        }
    }
       
    public void set_active_selected(bool p_val)
    {
        // Every registered group gets the selection state, with null entries skipped. The
        // recommended list is then hidden if it is showing.
        for (int i = 0; i < _lst_group.Count; ++i)
        {
            if (null != _lst_group[i])
            {
                _lst_group[i].set_active_selected(p_val);
            }
        }
        if (null != _ui_reco_server_lst)
        {
            if (true == _ui_reco_server_lst.gameObject.activeSelf)
            {
                _ui_reco_server_lst.gameObject.SetActive(false);
            }
        }
    }

    public void set_depth(int p_depth)
    {
        mgr_gui.adjust_depth(this.gameObject, p_depth);
    }

    public void request_update()
    {
        if (null != _ui_wrap_cont)
        {
            _ui_wrap_cont.SortBasedOnScrollMovement();
        }
    }

    public void set_ui_drag(bool p_val)
    {
        _b_drag = p_val;
    }

    public bool is_ui_drag()
    {
        return _b_drag;
    }

    public void add_ui_group(GameObject p_item)
    {
        ui_gp_server_lst p_lst = p_item.GetComponent<ui_gp_server_lst>();
        if (null != p_lst)
        {
            // Only items that carry a ui_gp_server_lst component are registered.
            _lst_group.Add(p_lst);
        }
    }

    public void on_select_pre_server()
    {
        if (null != mgr_gui.singleton._sel_gsg_info)
        {
            // The stored selection is applied to service_info by its code and passed to the
            // enter-game panel when one is registered. The panel closes whether or not a selection
            // exists.
            service_info.singleton.set_selected_gsg((uint)mgr_gui.singleton._sel_gsg_info._code);
            if (null != mgr_gui.singleton._pl_enter_game)
            {
                mgr_gui.singleton._pl_enter_game.set_selected_info(mgr_gui.singleton._sel_gsg_info);
            }
        }        
        request_finish();
    }

    public void on_recommend()
    {
        set_active_selected(false);
        if (null != _ui_server_lst)
        {
            _ui_server_lst.gameObject.SetActive(false);
        }
        if (null != _ui_reco_server_lst)
        {
            _ui_reco_server_lst.gameObject.SetActive(true);
        }
    }

    public void on_exit()
    {
        request_finish();
    } 

    public override void start_panel()
    {
        mgr_gui.singleton._pl_sel_server = this;

        int depth = 20;
        mgr_gui.adjust_depth(this.gameObject, depth);

        _bg_layer = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_bg", e_ui_anchor._e_center);
        _bg_layer.layer = this.gameObject.layer;
        mgr_gui.adjust_depth(_bg_layer.gameObject, depth - 1);

        if (null != _ui_wrap_cont)
        {
            // The wrap content sits one depth above the panel, and the background one depth below.
            mgr_gui.adjust_depth(_ui_wrap_cont.gameObject, depth + 1);
        }       

        set_text();
        
        if (null != m_tw_alpha)
        {
            // When the fade-in from 0 to 1 ends, the tween calls start on this object. Without the
            // tween, start runs at once.
            m_tw_alpha.eventReceiver = null;
            m_tw_alpha.from = 0.0f;
            m_tw_alpha.to = 1.0f;

            m_tw_alpha.ResetToBeginning();
            m_tw_alpha.enabled = true;

            m_tw_alpha.eventReceiver = this.gameObject;
            m_tw_alpha.callWhenFinished = "start";
            m_tw_alpha.method = _tw_s_method;
        }
        else
        {
            start();
        }
    }

    public override void start()
    {
        if (null != _bg_layer)
        {
            ui_panel_top_layer top_panel = _bg_layer.GetComponent<ui_panel_top_layer>();
            if (null != top_panel)
            {
                
            }
        }

        base.start();
    }
    
    public override void end_panel()
    {
        if (null == m_tw_end_alpha)
        {
            finish();
            return;
        }

        // Both end tweens must exist, though only the alpha fade runs here. finish is called when
        // that fade ends.
        if (null == m_tw_end_pos)
        {
            finish();
            return;
        }

        m_tw_end_alpha.from = 1.0f;
        m_tw_end_alpha.to = 0.0f;

        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.enabled = true;

        m_tw_end_alpha.ResetToBeginning();
        m_tw_end_alpha.eventReceiver = this.gameObject;
        m_tw_end_alpha.callWhenFinished = "finish";
        m_tw_end_alpha.method = _tw_s_method;
    }

    public override void request_finish()
    {
        // The registration made in start_panel is cleared before the base close runs.
        mgr_gui.singleton._pl_sel_server = null;
        base.request_finish();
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
        return "ui_panel_select_server";
    }
    
    public override bool on_back()
    {
        // Back closes the panel and reports the press as handled.
        request_finish();
        return true;
    }
}
