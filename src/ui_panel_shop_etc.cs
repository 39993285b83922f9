/*
 * Runs the item shop panel. It has two tabs drawn into an instantiated scroll view: the normal tab
 * lists the user's server-sent product list, and the function tab lists open entries from basis
 * data. A separate set of gacha units sits at the _lst_trs_gacha positions. start registers the
 * panel with mgr_gui, builds the top menu, scroll view and gacha units, then calls on_tab1. Tab 1
 * either draws the cached list or requests a new one, and when it draws it starts RefreshData,
 * which updates a countdown every half second and requests the list once it is due. On close,
 * request_finish reactivates the collection and avatar panels held by mgr_gui.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FenteRio;
using CodeStage.AntiCheat.ObscuredTypes;

public class ui_panel_shop_etc : ui_panel_base
{
    public GameObject pf_topmenu;
    public ui_top_menu _top_menu = null;

    public UILabel _lbl_title;

    /// <summary>
    /// Not assigned anywhere in this class.
    /// </summary>
    public ui_unit_shop_etc _req_unit;//선택된 상품

    public GameObject Pre_ui_scene;
    public GameObject Pf_scrollview;

    public UIButton _btn_tab_1;
    public UIButton _btn_tab_2;

    public e_shop_etc_type InitShoptype;
    public e_shop_etc_type CurShoptype;

    /// <summary>
    /// Sprite names swapped between the two tab buttons to show which tab is active.
    /// </summary>
    private string tap_idle = "tab_idle";
    private string tap_pressed = "tab_active";

    public GameObject _obj_scroll;

    public List<ui_unit_shop_etc> _list_unit_shop = new List<ui_unit_shop_etc>();
    public List<ui_unit_shop_gacha> _list_unit_gacha = new List<ui_unit_shop_gacha>();

    public List<Transform> _list_trsTutorialUnit;

    public List<UILabel> textList;

    public GameObject _obj_normal_layout;
    public UILabel _lbl_refreshtime;
    public UIButton _btn_refresh;

    public List<Transform> _lst_trs_gacha;
    public GameObject _pf_gacha;

    public GameObject _obj_back;

    public uint gacha_id;

    /// <summary>
    /// b_tutDrag is set by on_tut_drag and drives the scrollbar animation in Update.
    /// b_tutDragFinish is read by is_tut_dragfinish.
    /// </summary>
    private bool b_tutDrag = false;
    private bool b_tutDragFinish = false;


    /// <summary>
    /// Never reset, so the tutorial drag continues from wherever an earlier run left the value (0
    /// on a fresh panel).
    /// </summary>
    private float scrollValue;

    public int _panel_depth;

    private bool bRefresh = true;

    void Awake()
    {
    }

    void Start()
    {
    }

    void Update()
    {
        // scrollValue grows by the frame time, so from 0 the bar reaches the end after about one
        // second: 63 frames at 0.016 s. The flags then flip and the animation stops.
        if (b_tutDrag)
        {
            _obj_scroll.GetComponent<UIScrollViewExtension>()._obj_scroll.GetComponent<UIScrollBar>().value = scrollValue;
            scrollValue += Time.deltaTime;
            if (scrollValue >= 1.0f)
            {
                scrollValue = 1.0f;
                b_tutDrag = false;
                b_tutDragFinish = true;
            }
        }
    }

    /// <summary>
    /// Loops until it is stopped through StopCoroutine("RefreshData") or the object is disabled. It
    /// must be started by name, as done here, for that stop to work.
    /// </summary>
    IEnumerator RefreshData()
    {
        bool bLoop = true;
        do
        {
            if (bRefresh)
            {
                System.DateTime dateCharge = FenteRio.web.singleton._user_info._next_item_shop_refreshtime;
                System.DateTime dateNow = FenteRio.util.server_now();
                // A result above 0 means the next refresh time is still in the future.
                int ret = System.DateTime.Compare(dateCharge, dateNow);
                //ret > 0 미충전 or ret == 0 충전(문구변경필요), ret < 0 충전완료

                if (ret > 0)
                {
                    // Shows only the Hours component (0 to 23) of the span, so days are dropped. A
                    // span of 1 day and 2 h 5 min shows 02, 05, 00, and 3661 s shows 01, 01, 01.
                    System.TimeSpan span = dateCharge.Subtract(dateNow);
                    _lbl_refreshtime.text = string.Format(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.LEFT_REFRESHTIME), span.Hours.ToString("D2"), span.Minutes.ToString("D2"), span.Seconds.ToString("D2"));
                    bRefresh = true;
                }
                else//0or-
                {
                    // Once the refresh is due, the list request is sent again every half second
                    // until the server moves _next_item_shop_refreshtime into the future.
                    _lbl_refreshtime.text = "no time";
                    FenteRio.web.singleton.send_point_shop_pd_list_req("ITEM", false, null);
                }
            }
            yield return new WaitForSeconds(0.5f);
        } while (bLoop);
    }

    /// <summary>
    /// Restarts the top menu and every gacha unit. Stopping before starting keeps only one
    /// RefreshData loop running.
    /// </summary>
    public void restart()
    {
        _top_menu.restart();

        foreach (ui_unit_shop_gacha unit in _list_unit_gacha)
        {
            unit.restart();
        }


        // The countdown runs only when mgr_network's _b_single is false.
        if (!mgr_network.singleton._b_single)
        {
            StopCoroutine("RefreshData");
            StartCoroutine("RefreshData");
        }
    }

    /// <summary>
    /// textList must hold at least six labels.
    /// </summary>
    public void set_text()
    {
        _lbl_title.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SHOP);

        textList[0].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GOODS_NORMAL);
        textList[1].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GOODS_ETC);
        textList[2].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GOODS_NORMAL_TEXT);
        textList[3].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GOODS_NORMAL_GACHA_TEXT);
        textList[4].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.LEFT_REFRESH_TIME);
        textList[5].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.REFRESH);
    }
    /// <summary>
    /// Builds the panel in a fixed order: texts, depth, top menu, tutorial list, scroll view, then
    /// gacha units and finally the first tab.
    /// </summary>
    private void InitScene(GameObject pf_scr)
    {
        set_text();

        // Only negative depths are replaced by 10; a depth of 0 stays.
        if (_panel_depth < 0) { _panel_depth = 10; }



        // The top menu is created as a child and given this panel as its parent object.
        GameObject obj = NGUITools.AddChild(this.gameObject, pf_topmenu);
        obj.GetComponent<ui_top_menu>().obj_parent = this.gameObject;
        _top_menu = obj.GetComponent<ui_top_menu>();

        // Rebuilt on every InitScene. Index 0 is always the back button, and gacha units follow.
        _list_trsTutorialUnit = new List<Transform>();
        if (null == _list_trsTutorialUnit) {   return;  }
        _list_trsTutorialUnit.Add(_obj_back.transform);


        // The scroll root sits at panel depth +1 and its ScrollView child at +2, so depth 10 gives
        // 11 and 12.
        _obj_scroll = NGUITools.AddChild(this.gameObject, pf_scr);
        int	scroll_depth = _panel_depth + 1;
        mgr_gui.adjust_depth(_obj_scroll, scroll_depth);
        UIScrollViewExtension ext = _obj_scroll.GetComponent<UIScrollViewExtension>();
        Transform tfrmScrollView = _obj_scroll.transform.FindChild("ScrollView");
        // Without a ScrollView child, the method stops here, so no gacha units are built and no
        // tab is drawn.
        if (null == tfrmScrollView)
        {
            Debug.Log("null scrollview");
            return;
        }
        ext.objScrollView = tfrmScrollView.gameObject;
        scroll_depth = _panel_depth + 2;
        mgr_gui.adjust_depth(tfrmScrollView.gameObject, scroll_depth);

        int i = 0;
        // Entries marked "OFF" are skipped and i counts only open ones, so _lst_trs_gacha needs
        // one slot per open gacha entry.
        foreach (info_shop tmp in FenteRio.web.singleton._db_basis_info._shop_basis_info._dic_item_gacha_shop.Values)
        {
            if (tmp.info_open == "OFF") {   continue;  }

            GameObject obj2 = NGUITools.AddChild(this.gameObject, _pf_gacha);

            ui_unit_shop_gacha unit = obj2.GetComponent<ui_unit_shop_gacha>();
            unit.parent_panel = this;
            unit.InitUnit(tmp);
            obj2.transform.position = _lst_trs_gacha[i].position;

            // Only even-numbered units (0, 2, 4, …) join the tutorial list, so tutorial index 1 is
            // the first gacha unit and index 2 the third.
            if (i % 2 == 0)
            {
                _list_trsTutorialUnit.Add(obj2.transform);
            }

            _list_unit_gacha.Add(unit);
            ++i;
        }

        // on_tab1 does nothing if CurShoptype already equals e_normal_shop, so the first draw
        // depends on CurShoptype's starting value.
        on_tab1();
    }
    /// <summary>
    /// Clears the scroll view and rebuilds it for CurShoptype, adding units at indices 0, 1, 2 and
    /// so on. For any other type, the list is left empty and the tab sprites stay as they were.
    /// </summary>
    public void DrawUnit()
    {
        GameObject obj;
        UIScrollViewExtension ext = _obj_scroll.GetComponent<UIScrollViewExtension>();
        ext.DeleteItemAll();
        int i = 0;

        _list_unit_shop.Clear();



        ui_unit_shop_etc unit;

        // Normal shop units come from the user's item shop list as the server last sent it.
        if (CurShoptype == e_shop_etc_type.e_normal_shop)
        {
            foreach (st_product tmp in FenteRio.web.singleton._user_info._st_item_shop_list)
            {
                obj = ext.addUnit(i);

                unit = obj.GetComponent<ui_unit_shop_etc>();
                unit.parent_panel = this;
                unit.InitUnit(tmp);

                _list_unit_shop.Add(unit);
                ++i;
            }


            _btn_tab_1.normalSprite = tap_pressed;
            _btn_tab_2.normalSprite = tap_idle;
        }
        else if (CurShoptype == e_shop_etc_type.e_func_shop)
        {

            // Function shop units come from basis data and skip entries marked "OFF".
            foreach (info_shop tmp in FenteRio.web.singleton._db_basis_info._shop_basis_info._dic_item_shop.Values)
            {
                if (tmp.info_open == "OFF") {   continue;  }

                obj = ext.addUnit(i);

                unit = obj.GetComponent<ui_unit_shop_etc>();
                unit.parent_panel = this;
                unit.InitUnit(tmp);

                _list_unit_shop.Add(unit);
                ++i;
            }


            _btn_tab_1.normalSprite = tap_idle;
            _btn_tab_2.normalSprite = tap_pressed;
        }
        // Puts the scroll view back at its start after the rebuild.
        Transform tfrmScrollView = _obj_scroll.transform.FindChild("ScrollView");
        tfrmScrollView.GetComponent<UIScrollView>().ResetPosition();
    }

    public void on_gacha(info_shop p_ginfo)
    {
        // This local gacha_id hides the public field of the same name, so the field is not changed
        // here.
        int id = (int)p_ginfo.info_id;
        ulong gacha_id = (ulong)id;
        // The cost type string is parsed by enum member name, and a name that is not a member
        // throws.
        FenteRio.e_cost_type cost_type = (FenteRio.e_cost_type)System.Enum.Parse(typeof(FenteRio.e_cost_type), p_ginfo.info_cost_type);
        uint cost = (uint)p_ginfo.info_cost;


        ulong balance = FenteRio.web.singleton._user_info.getbalance(cost_type);


        // A short balance ends the draw here with a message to the player.
        if (cost > balance)
        {
            mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.WARNING_MESSAGE_SHORTAGE_MONEY), e_ui_msg._e_ok, null, null, null);
            return;
        }

        // Shows a loading indicator for up to 4 seconds. The draw result is not handled in this
        // class.
        mgr_gui.singleton.request_req_loading(4.0f);
        FenteRio.web.singleton.send_gacha_play_req(gacha_id, cost_type, cost, balance);
        Debug.Log("go gacha! : " + gacha_id + " : " + cost_type + " : " + cost + " : " + balance);
    }

    private void view_normal_layout(bool b_val)
    {
        _obj_normal_layout.SetActive(b_val);
    }

    public void on_tab1()
    {
        if (CurShoptype == e_shop_etc_type.e_normal_shop)
        {
            return;
        }
        textList[2].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GOODS_NORMAL_TEXT);

        view_normal_layout(true);

        // A false result means the cached list is still valid and is drawn right away. Otherwise
        // only a new list is requested; no drawing happens here and RefreshData is not started.
        if (!checkReqPointShop("ITEM"))
        {
            DrawNormalShop();
        }
        else
        {
                FenteRio.web.singleton.send_point_shop_pd_list_req("ITEM", false, null);
        }
    }




    public void on_tab2()
    {
        if (CurShoptype == e_shop_etc_type.e_func_shop)
            return;
        textList[2].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GOODS_ETC_TEXT);

        view_normal_layout(false);
        DrawFuncShop();
    }

    /// <summary>
    /// Returns false only for "ITEM" when the refresh time is still in the future and a list is
    /// cached. Every other case returns true.
    /// </summary>
    bool checkReqPointShop(string _category)
    {
        System.DateTime dateNow = FenteRio.util.server_now();
        int ret = 0;
        if (_category == "ITEM")
            ret = System.DateTime.Compare(FenteRio.web.singleton._user_info._next_item_shop_refreshtime, dateNow);
        //ret > 0 미초기화 or ret == 0 초기화(문구변경필요), ret < 0 초기화완료


        if (ret > 0 && _category == "ITEM")
        {
            if (FenteRio.web.singleton._user_info._st_item_shop_list != null)
                return false;
            Debug.Log("ITEM check");
        }
        return true;
    }

    public void DrawNormalShop()
    {
        CurShoptype = e_shop_etc_type.e_normal_shop;
        DrawUnit();

        // Each normal-tab draw restarts the countdown loop.
        if (!mgr_network.singleton._b_single)
        {
            StopCoroutine("RefreshData");
            StartCoroutine("RefreshData");
        }
    }

    public void DrawFuncShop()
    {
        // Switching to the function tab leaves an already running RefreshData loop alive.
        CurShoptype = e_shop_etc_type.e_func_shop;
        DrawUnit();
    }



    /************************************************************************************/

    // 깊이 세팅
    public void set_depth(int p_depth)
    {
        if (p_depth < 0) { return; }

        _panel_depth = p_depth;
    }
    /************************************************************************************/

    public void on_refreshtime()
    {
        string refreshTxt;
        // If the shop cannot be refreshed, a notice is shown and the method stops. Otherwise the
        // player confirms a refresh whose text includes the reset cost constant, and OK calls
        // send_refreshtime by name on this gameObject.
        if (!FenteRio.web.singleton._user_info.checkfresh_itemshop())
        {
            refreshTxt = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_REFRESH_OVER);//ERROR_MSG_REFRESH_OVER :갱신 완료
            mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, refreshTxt, e_ui_msg._e_ok, null, null, null);
            return;
        }
        refreshTxt = string.Format(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.NEW_SUPPLY_TEXT), (int)table_common.singleton.get_constant(ZENVOVIA.e_constant.CONSTANT_POINT_SHOP_RESET_COST));
        mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, refreshTxt,
        e_ui_msg._e_ok_cancel, this.gameObject, "send_refreshtime", null);
    }

    private void send_refreshtime()
    {
        // Sends the same "ITEM" request as the countdown, but with true as the second argument.
        FenteRio.web.singleton.send_point_shop_pd_list_req("ITEM", true, null);
    }



    // 나가기
    public void on_exit()
    {
        Debug.Log("ui_panel_shop_etc ----------------------- on_exit");

        // Shows the lobby main again, which start_panel hid.
        mgr_gui.singleton.set_active_lobby_main(true);
        request_finish();
    }

    public void on_tut_drag()
    {
        // Starts the timed scrollbar animation in Update; the tutorial polls is_tut_dragfinish for
        // its end.
        b_tutDrag = true;
    }

    public bool is_tut_dragfinish()
    {
        return b_tutDragFinish;
    }


    public void on_finish_scale()
    {
    }
    #region Override Functions


    // 패널 시작
    public override void start_panel()
    {
        // 깊이 세팅
        mgr_gui.adjust_depth(gameObject, _panel_depth);

        // The lobby main is hidden while the shop is open.
        mgr_gui.singleton.set_active_lobby_main(false);

        // 애니 없으면, 다시 닫기
        if (null == m_tw_end_alpha) { finish(); return; }
        // Both tweens are required to open, even though end_panel never plays them.
        if (null == m_tw_start_scale) { finish(); return; }

        start();
    }


    public override void request_finish()
    {
        // Reactivates whichever collection or avatar panels mgr_gui still holds before closing.
        // The blocks run in order, so a later one can undo an earlier one.
        if(null != mgr_gui.singleton._pl_collection_detail)
        {
            mgr_gui.singleton._pl_collection_detail.set_active(true);
            if (null != mgr_gui.singleton._pl_collection)
            {
                mgr_gui.singleton._pl_collection.gameObject.SetActive(true);
            }
        }

        if (null != mgr_gui.singleton._pl_own_avatar_detail)
        {
            mgr_gui.singleton._pl_own_avatar_detail.set_active(true);
            if (null != mgr_gui.singleton._pl_own_avatar)
            {
                mgr_gui.singleton._pl_own_avatar.gameObject.SetActive(true);
            }
        }
        if (null != mgr_gui.singleton._pl_evol_collection)
        {
            mgr_gui.singleton._pl_evol_collection.set_active(true);
            if (null != mgr_gui.singleton._pl_collection)
            {
                mgr_gui.singleton._pl_collection.gameObject.SetActive(true);
            }
            else if (null != mgr_gui.singleton._pl_own_avatar)
            {
                mgr_gui.singleton._pl_own_avatar.gameObject.SetActive(true);
            }
        }
        



        // When a collection popup is open, the detail panel shown above is deactivated again and
        // only its list panel stays active.
        if (null != mgr_gui.singleton._pl_get_collection_popup)
        {
            if (null != mgr_gui.singleton._pl_collection_detail)
            {
                mgr_gui.singleton._pl_collection_detail.set_active(false);
                if (null != mgr_gui.singleton._pl_collection)
                {
                    mgr_gui.singleton._pl_collection.gameObject.SetActive(true);
                }
            }
            else if (null != mgr_gui.singleton._pl_own_avatar_detail)
            {
                mgr_gui.singleton._pl_own_avatar_detail.set_active(false);
                if (null != mgr_gui.singleton._pl_own_avatar)
                {
                    mgr_gui.singleton._pl_own_avatar.gameObject.SetActive(true);
                }
            }
        }
        base.request_finish();
    }


    // 패널 끝
    public override void end_panel()
    {
        // 애니 없으면, 다시 닫기
        if (null == m_tw_end_alpha) { finish(); return; }
        if (null == m_tw_start_scale) { finish(); return; }

        // Closes at once in every case; no closing animation is played.
        finish();
    }


    // 패널 열림
    public override void start()
    {
        // Registers itself with mgr_gui before InitScene builds the scene and before the base
        // start.
        mgr_gui.singleton._pl_shop_etc = this;

        InitScene(Pf_scrollview);

        base.start();
    }


    // 패널 닫힘
    public override void finish()
    {
        dh_camera dh_cam = mgr_loader.singleton._dh_cam;
        if (null != dh_cam)
        {
            dh_cam.set_active_rtt(false);
        }

        base.finish();

    }

    /// <summary>
    /// Same lookup rules as the index check: null for a null or empty list, an index at or past
    /// Count, or a null entry.
    /// </summary>
    public override Transform get_ui_tf_by_index(int p_idx)
    {
        if (null == _list_trsTutorialUnit) { return null; }

        if (0 >= _list_trsTutorialUnit.Count) { return null; }

        if (_list_trsTutorialUnit.Count <= p_idx) { return null; }

        if (null != _list_trsTutorialUnit[p_idx])
        {
            return _list_trsTutorialUnit[p_idx];
        }

        return null;
    }

    public override void apply_ui_by_index(int p_idx)
    {
        Transform tf = get_ui_tf_by_index(p_idx);

        if (null == tf) { return; }

        // Index 0 exits; index 1 is accepted but does nothing.
        if (p_idx == 0)
        {
            on_exit();
        }
		else if (p_idx == 1)
		{
		}
    }

    /// <summary>
    /// _code picks the tutorial transform and _reward is passed to that gacha unit. Index 0, the
    /// back button, has no gacha component, so it only logs.
    /// </summary>
    public override void apply_ui_by_index(qt_condi p_condi)
    {
        Transform tf = get_ui_tf_by_index(p_condi._code);

        if (null == tf) { return; }


        ui_unit_shop_gacha gacha_node = tf.gameObject.GetComponent<ui_unit_shop_gacha>();
        if (null == gacha_node)
        {
            Debug.Log("ui_unit_shop null : tutorial");
            return;
        }

        gacha_node.on_tutorial_shop_act((uint)p_condi._reward);
    }

	public override	string	type()								{	return type_name();	}

	/// <summary>
	/// A fixed name used as this panel's type identifier.
	/// </summary>
	public static	string	type_name()							{	return "pl_shop_etc";	}


    #endregion
}
