/*
 * Shows a purchase popup for one point-shop product. InitScene looks up the product id in
 * table_item, then fills the icon, names, grade, element, up to four nonzero stat rows, the buff
 * text and the price, and stores the item id in _resultcode. on_buy sends the purchase request
 * with shop_act_finish as its callback. That callback, on_exit, the back key and tutorial index 0
 * all close the panel through request_finish. start_panel sets the depth and opens only when both
 * tweens exist. end_panel plays a fade and a vertical squash whose end calls finish by name, and
 * finish turns off the loader camera's render texture.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using FenteRio;

public class ui_panel_equip_buy_popup: ui_panel_base
{
    public UILabel lbl_desc;
    /// <summary>
    /// Set to the looked-up item's id in InitScene. If the lookup fails, it keeps its earlier
    /// value, which is 0 on a fresh instance.
    /// </summary>
    public ulong _resultcode;

    public UITexture _ui_rtt;
    bool			_on_press				= false;	// 터치 잡혀있는지 여부

    Vector3			_touch_position_prev_on_press	= Vector3.zero;	// 터치 좌표 on_press 받았을 때 터치 위치 값(첫 터치 위치)

    public UILabel			lbl_name;

    public List<UILabel>	_lst_l_text;

    public float			_rotate_portrait_factor	= 10.0f;		// 초상화 회전 계수 (나누기 계수)
    public List<UILabel>	_lst_l_attr;

    public List<UILabel>	_lst_skill_attr;

    info_item				if_item;
    public UISprite _sp_profile;

    public	UIButton	_btn_sell	= null;

    public	UISprite	_sp_pay			= null;
    public	UILabel		_lbl_pay		= null;
    public	UILabel		_lbl_pay_name	= null;

    public	UISprite	_sp_elem	= null;
    public	UILabel		_lbl_elem	= null;

    public List<UILabel>	_lst_lbl_name		= null;
    public List<UILabel>	_lst_lbl_attr		= null;

    /// <summary>
    /// Filled with the item type as a two-digit number: type 3 gives "icon_WClass03" and type 12
    /// gives "icon_WClass12".
    /// </summary>
    private string _str_elem	= "icon_WClass{0}";


    int refreshCnt;

    public	UISprite _sp_link = null;


    FenteRio.info_point_shop _if_pt_shop;


    /// <summary>
    /// -1 means no depth was given. start_panel replaces any value of 0 or below with 20.
    /// </summary>
    private int	_panel_depth	= -1;

    public List<Transform> _list_trsTutorialUnit;

    private bool _get_response__on_item_sell_req = false;		// 리스폰스 도착 여부 (콜백 호출 여부)


    void Awake()
    {
    }


    void Start()
    {
    }



    void Update()
    {

    }

		// 깊이 세팅
	public void set_depth(int p_depth)
	{
        // Negative depths are ignored, so an earlier valid depth, or the -1 marker, stays in
        // place.
        if (p_depth < 0) {  return;  }

		_panel_depth	= p_depth;
	}


    public void set_text()
    {
        // Needs if_item to be set. It is called only from InitScene, after the null check on the
        // lookup.
        lbl_name.text   = if_item.get_full_name();

        // _lst_l_text must hold at least four labels. Indices 0 to 3 get the grade, rare grade,
        // reinforce and buy captions.
        _lst_l_text[0].text = table_coding_string.singleton.get_coding_string( ZENVOVIA.e_coding_string.ITEM_INFO_TYPE_GRADE );
        _lst_l_text[1].text = table_coding_string.singleton.get_coding_string( ZENVOVIA.e_coding_string.ITEM_INFO_TYPE_RARE_GRADE );
        _lst_l_text[2].text = table_coding_string.singleton.get_coding_string( ZENVOVIA.e_coding_string.ITEM_INFO_TYPE_REINFORCE );
        _lst_l_text[3].text = table_coding_string.singleton.get_coding_string( ZENVOVIA.e_coding_string.BUY );

        //--------------------------------------------------------------------
        // 능력치
        set_att_text();
        set_spec_text();
    }


    private void set_att_text()
    {
        // The first attribute label shows the grade text. The element sprite and its text come
        // from the item's type.
        _lst_l_attr[0].text = table_coding_string.singleton.get_str_item_grade(if_item.info_grade);

        _sp_elem.spriteName = string.Format( _str_elem, ((int)if_item.info_type).ToString("D2"));	// 속성 타입 아이콘
        _lbl_elem.text      = if_item.get_elem_name();											    // 속성 타입 텍스트

    }

    /// <summary>
    /// Fills name/value label pairs in a fixed stat order and skips any stat whose integer value is
    /// 0 or less, so rows pack from index 0 with no gaps. For example, ASR 0, ATK 120, PHY_DEF 0
    /// and MAG_DEF 30 give row 0 attack 120 and row 1 magic defense 30. Rows after the last filled
    /// one keep their previous text.
    /// </summary>
    private void set_spec_text()
    {
        if (null == _lst_lbl_name || null == _lst_lbl_attr)	{	return;	}	// null 체크

        if (0 == _lst_lbl_name.Count || 0 == _lst_lbl_attr.Count)	{	return;	}

        if (null != if_item)
        {
            int				val	= 0;
           
            int idx = 0;

            // The int cast drops any fractional part before the test, so a rate of 0.8 counts as 0
            // and gets no row.
            val = (int)if_item.info_atk_speed_rate;
            if (0 < val)
            {
                // This row uses a literal caption rather than a coding string.
                _lst_lbl_name[idx].text = "ASR";
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            val = (int)if_item.info_ATK;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTACK_POWER);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            val = (int)if_item.info_PHY_DEF;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_PHY_DEF);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            val = (int)if_item.info_MAG_DEF;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_MAG_DEF);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }

            // The first four stats run without a check, so both label lists need at least four
            // entries. From here on, output stops as soon as four rows are filled (idx 4), so at
            // most four rows ever appear.
            if (3 < idx)    {   return; }

            val = (int)if_item.info_HP;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_HP);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            if (3 < idx)
            {
                return;
            }
            val = (int)if_item.info_RECOVERY_HP;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_RECOVERY_HP);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            if (3 < idx)
            {
                return;
            }
            val = (int)if_item.info_critical_damage;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_CRITICAL_DAMAGE);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            if (3 < idx)
            {
                return;
            }
            val = (int)if_item.info_critical_rate;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_CRITICAL_RATE);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            if (3 < idx)
            {
                return;
            }
            val = (int)if_item.info_dodge_rate;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_DODGE_RATE);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            if (3 < idx)
            {
                return;
            }
            val = (int)if_item.info_hit_rate;
            if (0 < val)
            {
                _lst_lbl_name[idx].text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_HIT_RATE);
                _lst_lbl_attr[idx].text = val.ToString();
                ++idx;
            }
            if (3 < idx)
            {
                return;
            }
        }
    }

    public void InitScene(FenteRio.info_point_shop p_info_shop)
    {
        _if_pt_shop = p_info_shop;
        // The product id is cast to int for the table lookup. On a miss, the method logs and
        // leaves every label and _resultcode untouched.
        if_item = table_item.singleton.find_item((int)_if_pt_shop.info_product_id);
        if( null == if_item )
        {
            Debug.Log("item reuslt null");
            return;
        }

        _resultcode	= (ulong)if_item.info_id;


        // The icon sprite comes from the atlas named by the item and the item's icon name.
        UIAtlas	tex_atlas = mgr_gui.singleton.get_ui_atlas( if_item.info_atlas );
        string	str_icon = if_item.info_icon;

        // 초상화
        _sp_profile.atlas = tex_atlas;
        _sp_profile.spriteName = str_icon;

        // The description label gets get_name, while lbl_name gets get_full_name in set_text.
        lbl_desc.text = if_item.get_name();

        set_text();

        //스킬


        _lst_skill_attr[0].text = if_item.get_item_buff_desc();


        uint cost;
        // A cost of 0 or below is shown as 0. A cost of 12500 is formatted by N0 with group
        // separators, for example "12,500", and the separator follows the current culture.
        if ((int)_if_pt_shop.info_cost > 0)
            cost = (uint)_if_pt_shop.info_cost;
        else
            cost = 0;
        _lbl_pay.text = string.Format("{0:N0}", cost);
        // The currency icon is chosen by the product's cost type.
        _sp_pay.spriteName = mgr_gui.singleton.getCostImage(_if_pt_shop.info_cost_type);

        _lbl_pay_name.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SHOP_PURCHASE_PRICE);

    }
    // 추가 UI 업데이트
    public void ui_update_btn()
    {
        // Only disables the sell button; nothing in this class enables it again.
        _btn_sell.isEnabled = false;
    }


    #region Drag Buttons
    // 버튼 눌림
    public void on_press()
    {
        // Later presses are ignored until on_release clears the flag.
        if (true == _on_press)	{	return;	}	// 눌림 처리 되있다면...

        bool	b_ret	= mgr_input.singleton.get_touch_screen_position(out _touch_position_prev_on_press);	// 누른 곳의 터치 좌표가 유효한지 체크

        if (false == b_ret)
        {
            // The press is still recorded after this error, so _on_press becomes true even without
            // a valid touch position.
            log_reporter.ReportError( "Somethis worng. on_press but touch is false???");
        }


        _on_press	= true;
    }



    // 버튼 풀림
    public void on_release()
    {
        _on_press	= false;
    }
    #endregion

    // 나가기
    public void on_exit()
    {
        // While the base class's m_lock_button is set, exit requests are dropped.
        if (m_lock_button)  {   return; }

        Debug.Log("ui_panel_equip_buy_popup ----------------------- on_exit" );

        request_finish();
    }

    public void on_buy()
    {
        // Without shop info from InitScene, no request is sent.
        if (_if_pt_shop != null)
        {

            // shop_act_finish runs when the request completes and closes the popup.
            FenteRio.web.on_req__callback	on_cb = new FenteRio.web.on_req__callback(shop_act_finish);
            FenteRio.web.singleton.send_point_shop_buy_req( _if_pt_shop, on_cb );
        }
    }
 
    // 상점 패널 닫기
    public void shop_act_finish(System.Object[] p_parameters)
    {
        // Closes the panel whatever the parameters hold, so success and failure look the same
        // here.
        request_finish();
    }

    #region Override Functions

    // 패널 시작
    public override void start_panel()
    {
        		// 깊이 세팅
		if (_panel_depth > 0)
		{
			// A positive depth is applied here and again below. A depth of 0 or the -1 marker
			// becomes 20 instead.
			mgr_gui.adjust_depth(gameObject, _panel_depth);
		}
		else
		{
			_panel_depth	= 20;
		}
		mgr_gui.adjust_depth(gameObject, _panel_depth);


			// 애니 없으면, 다시 닫기
		if (null == m_tw_end_alpha)	{	finish();	return;	}
   		// Opening needs both tweens. If either is missing, the panel finishes at once and start is
   		// never called.
   		if (null == m_tw_start_scale)	{	finish();	return;	}

		start();
    }



    public override void request_finish()
    {
        base.request_finish();
    }

    // 패널 끝
    public override void end_panel()
    {
			// 애니 없으면, 다시 닫기
		if (null == m_tw_end_alpha)     {   finish();   return;  }
        if (null == m_tw_start_scale)   {   finish();   return;  }

		// Fades from fully opaque to transparent while the scale tween runs.
		m_tw_end_alpha.from		= 1.0f;
		m_tw_end_alpha.to		= 0.00f;
		m_tw_end_alpha.ResetToBeginning();
		m_tw_end_alpha.enabled	= true;


			// 끝났음을 알림
		m_tw_start_scale.eventReceiver	= gameObject;
        // The tween calls the method named "finish" on this gameObject by name when it ends, so
        // renaming finish would stop the panel from closing.
        m_tw_start_scale.callWhenFinished	= "finish";

        // Scales Y from 1 to 0.01 while X and Z stay 1, so the popup squashes vertically.
        m_tw_start_scale.from.x	= 1.0f;
		m_tw_start_scale.from.y	= 1.0f;
		m_tw_start_scale.from.z	= 1.0f;
		m_tw_start_scale.to.x	= 1.0f;
		m_tw_start_scale.to.y	= 0.01f;
		m_tw_start_scale.to.z	= 1.0f;



		// Resetting before enabling replays both tweens from their start values, even if they ran
		// before.
		m_tw_start_scale.ResetToBeginning();
		m_tw_start_scale.enabled	= true;

        // The lobby economy bar is hidden together with this popup.
        mgr_gui.singleton.disappear_lobby_eco_bar();//lobby_eco_bar 도 사라지도록합니다.

    }


    // 패널 열림
    public override void start()
    {
        base.start();



    }


    // 패널 닫힘
    public override void finish()
    {
        // Switches off the render texture on the loader's camera, if one exists, before the base
        // class finishes.
        dh_camera   dh_cam  = mgr_loader.singleton._dh_cam;
        if( null != dh_cam )
        {
            dh_cam.set_active_rtt( false );			     
        }

        base.finish();

    }


    // 뒤로가기. 키보드 / 안드로이드 backbutton 키 눌리면 호출
    public override bool on_back()
    {
        // The back key always closes the popup and reports itself as handled.
        request_finish();

        return true;
    }

    /// <summary>
    /// Returns null for a null or empty list, an index at or past Count, or a null entry. Otherwise
    /// it returns the stored transform.
    /// </summary>
    public override Transform get_ui_tf_by_index(int p_idx)
    {
        if (null == _list_trsTutorialUnit)  {   return null;  }

        if (0 >= _list_trsTutorialUnit.Count)  {   return null;  }

        if (_list_trsTutorialUnit.Count > p_idx && null != _list_trsTutorialUnit[p_idx])
        {
            return _list_trsTutorialUnit[p_idx];
        }

        return null;
    }

    /// <summary>
    /// Acts only when a transform exists at that index: 0 exits and 1 buys.
    /// </summary>
    public override void apply_ui_by_index(int p_idx)
    {
        Transform tf = get_ui_tf_by_index(p_idx);

        if (null == tf) { return; }

        if (p_idx == 0)
        {
            on_exit();
        }
        else if(p_idx == 1) {

            on_buy();
        }
    }

        //--------------------------------------------------------------------
        // 타입, 링크

    public override	string	type()								{	return ui_panel_own_item_detail.type_name();	}

    public static		string	type_name()							{	return "pl_own_item_detail";	}
    #endregion


}
