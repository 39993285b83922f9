/*
 * Central Unity UI manager for the game, exposed as a static singleton set in Awake, that holds
 * inspector references to cameras, anchors, panels, slot prefabs, colors and atlases used by the
 * rest of the UI. Each frame Update refreshes an optional FPS label and turns the Escape key into
 * a back request, falling back to request_esc. Named coroutines hide lobby edge panels after ten
 * seconds outside the tutorial, and adjust_depth renumbers render depths under a GameObject.
 * Message popups come in two kinds: numbered ones tracked in m_dic_msg with ids recycled through a
 * free list, and typed ones limited to one panel per e_ui_msg_type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using FenteRio;
using UnityEngine;

public partial class mgr_gui : MonoBehaviour {
	private const float _server_response_wait_popup_threshold = 1f;
	private const float _server_response_wait_popup_yield_wait_time = 0.05f;

	public Camera	m_lst_source_cam;
	public Camera	m_lst_source_cam_top;
	public Camera	_ui_3d_cam;
	public Camera	_ui_object_camera;
	public UILabel	m_lbl_debug;
	public Camera	m_ui_camera;
	public GameObject[]	m_ui_2d_anchor;
	public GameObject[]	m_ui_top_anchor;
	public GameObject 	m_ui_3d_anchor;
    public GameObject   _ui_top_layer;
	
	public GameObject	_ui_common;

	public GameObject	_pf_ui_damage;
	public GameObject	_pf_ui_critical;
	public string[]		m_lst_obj_class_icon;
	public string		m_obj_class_icon_atlas;
	public string		m_icon_grade_atlas;
	public string[]		m_lst_icon_grade;
	public string[]		m_lst_marker_icon;
	public string		m_marker_icon_atlas;

	public int			m_sel_stage_index	= -1;
	
	public GameObject	m_bg;
	public GameObject	m_bg_layer1;
	
	public bool			m_multi_play		= false;
	public bool			m_ingame			= false;
	
	public float		m_quit_time			= 2.0f;
	
	/// <summary>
	/// Holds at most one message panel per e_ui_msg_type; the typed show_msg returns null instead
	/// of opening a second panel while a type already has an entry here.
	/// </summary>
	public Dictionary<e_ui_msg_type,ui_panel_msg>	m_dic_type_msg	= new Dictionary<e_ui_msg_type,ui_panel_msg>();
	public bool					m_b_quit_process;
	
	public float				m_expire_time		= 60.0f;
	public float				m_notice_holding_time = 3.0f;

	public bool					m_view_log;
	public bool 				m_view_coupon;
 	public int 					m_limit_level = 7;
	public connect_server_info	_server_info	= new connect_server_info();
	public com_user				_user			= new com_user();
	public room_info			_room_info		= new room_info();

	public ui_panel_background			_pl_background;
	public ui_panel_enter_game			_pl_enter_game;
	public ui_panel_connect_server		_pl_connect_server;
	public ui_panel_connect_web			_pl_connect_web;
	public ui_panel_connect_gs			_pl_connect_gs;
	public ui_panel_battle				_pl_battle;
	public ui_panel_load				_pl_load;
	public ui_panel_connect_sns			_pl_connect_sns;
	public ui_panel_main				_pl_main;
	public ui_panel_eco_bar				_pl_eco_bar;
	public ui_panel_multi_list			_pl_multi_list;
	public ui_panel_room				_pl_room;
	public ui_panel_nicname				_pl_nickname;
	public ui_panel_lobby_bottom_right	_pl_lobby_br;
	public ui_panel_shop_etc			_pl_shop_etc;
	public ui_panel_shop_new			_pl_shop_new;
	public ui_panel_shop_result			_pl_shop_result;

	public ui_panel_shop_hero			_pl_shop_hero;
	public ui_panel_gacha_hero 			_pl_gacha_hero;

	public ui_panel_shop_cash			_pl_shop_cash;
	public ui_panel_shop_coin_popup		_pl_shop_coin;
	public ui_panel_shop_ticket_popup	_pl_shop_ticket;
	public ui_panel_vip_desc			_pl_vip_desc;

	public ui_panel_shop		_pl_shop;
	public ui_panel_shop_popup	_pl_shop_popup;
	public ui_panel_pointshop	_pl_pointshop;
	public ui_panel_friend		_pl_friend;
	public ui_panel_mail		_pl_mail;

	public ui_panel_attendance	_pl_attendance;
	public ui_panel_attend_reward _pl_attend_reward;
	
	public ui_panel_tuto_index	_pl_tut_index;

	public ui_panel_own_avatar	_pl_own_avatar;
	public ui_panel_own_avatar_detail	_pl_own_avatar_detail;

	public ui_panel_equip_by_avt		_pl_equip_by_avt;
	
	public ui_panel_own_item			_pl_own_item;
	public ui_panel_own_item_detail		_pl_own_item_detail;

	public ui_panel_equip_by_item		_pl_equip_by_item;

	public ui_panel_collection_attr		_pl_collection;	
	public ui_panel_collection_detail	_pl_collection_detail;
	
	public ui_panel_evol_collection		_pl_evol_collection;

	public ui_panel_collection_item_equip_popup	_pl_collection_equip_popup;
	public ui_panel_get_collection				_pl_get_collection_popup;
	
	public ui_panel_collection_item_detail	_pl_collection_item_detail;

	public ui_panel_lobbyhero_info	_pl_lobbyhero_info;

	public ui_panel_set_episode		_pl_set_episode;
	public ui_panel_set_equip		_pl_set_equip;
	
	public ui_panel_gacha_result	_pl_gacha_result;

	public ui_panel_chatting		_pl_chatting;

	public ui_panel_option			_pl_option;

	public ui_panel_player_info		_pl_player_info;

	public ui_panel_change_lang		_pl_change_lang;
	
	public ui_panel_visit_friend	_pl_visit_friend;

	public ui_panel_lobby_square	_pl_lobby_square;

	public ui_panel_achieve			_pl_achieve;
	public ui_panel_achieve_daily	_pl_achieve_daily;
	public ui_panel_achieve_reward	_pl_achieve_reward;
	public ui_panel_notice_achieve	_pl_notice_achieve;
	
	public ui_panel_notice_lobby	_pl_notice_lobby;

	public ui_panel_test			_pl_test;
	
	public List<ui_panel_base>			_lst_lobby_main 			= new List<ui_panel_base>();
	public Dictionary<string, st_content_create>	_lst_achieve_reward 		= new Dictionary<string, st_content_create>();
	public Dictionary<string, st_content_create>	_lst_shop_gacha_result	= new Dictionary<string, st_content_create>();

	public GameObject					_obj_ui_top_left;
	public GameObject					_obj_ui_top_right;
	public GameObject					_obj_ui_right;
	public GameObject					_obj_ui_bottom_right;
	public GameObject					_obj_ui_bottom_left;
	public GameObject					_obj_ui_left;

	public ui_panel_skill_slot		_pl_skill_slot;
	public ui_panel_hud_bottom_left	_pl_hud_bottom_left;

	public ui_panel_base				_pl_current;
	public List<ui_panel_base>			_lst_stack 		= new List<ui_panel_base>();
	public List<ui_hud>					_lst_update_hud	= new List<ui_hud>();

	public ui_panel_req_loading			_pl_request_loding;

	public bool		bRefresh;

	public bool		_b_opt_effect		= true;
	public bool		_b_opt_scrffect		= true;
	public bool		_b_opt_demage		= true;
	public bool		_b_opt_hp			= true;
	public bool		_b_opt_buff_icn		= true;

	public bool		_b_lobby_2d;

	public e_lobby_type		_lobby_type;

	public e_progress_update _process_update = e_progress_update._e_none;
	
	public GameObject _pf_pl_msg;

	public GameObject _pf_pl_bg;

	public float _t_hold_tooltip = 2f;
	public float _val_2x = 2f;
	public bool _b_2x = false;

	public float _screen_ratio = 1f;

	public float _t_fade_in_out = 0.2f;

	/// <summary>
	/// Assigned in Awake, so the singleton property returns null for any caller that runs before
	/// this component has awoken.
	/// </summary>
	private static mgr_gui m_singleton		= null;

	public e_panel_type		m_next_panel		= e_panel_type._e_invalid;
	public int				m_next_panel_stage	= -1;

	public int[]	m_res_ui;
	public int[]	m_res_ui_stage;
	public int[]	m_res_skill_prefab;

	public e_language_type	m_e_lan_type = e_language_type._e_ko;

	/// <summary>
	/// Maps numbered message ids to their panels; hide_msg leaves the entry in place, and only
	/// remove_msg_by_index takes it out.
	/// </summary>
	public Dictionary<int,ui_panel_msg>	m_dic_msg	= new Dictionary<int, ui_panel_msg>();
	/// <summary>
	/// Free list of ids handed back by remove_msg_by_index; the numbered show_msg overloads take
	/// its first element before minting a new id from m_gen_msg_id.
	/// </summary>
	public List<int>	m_lst_gen_msg_id			= new List<int>();
	/// <summary>
	/// Incremented before use, so the first minted id is 1 and ids never collide with the -1
	/// failure value.
	/// </summary>
	public int			m_gen_msg_id				= 0;
	/// <summary>
	/// Id of the numbered message currently shown, or -1 when none; each numbered or typed show_msg
	/// hides this one first.
	/// </summary>
	public int			m_cur_msg_id				= -1;

	public GameObject Tooltip = null;
    public UIAtlas _avatar_class_atlas;

	public List<Color> _list_hero_color;
	
	public GameObject _pf_ui_fx_slot_mp;
	public GameObject _pf_ui_fx_slot_click;
	public GameObject _pf_ui_fx_slot_fill;

	public GameObject _pf_ui_move_to_target;
	
	public ui_panel_tut_notice		_pl_tut_notice;
	public ui_panel_tut_arrow		_pl_tut_arrow;
	public ui_panel_tut_click		_pl_tut_click;
	public ui_panel_tut_move_char	_pl_tut_move_char;

	/// <summary>
	/// FPS sampling state: frames are counted until _timeCounter reaches _refreshTime, then the
	/// averaged rate is stored in _lastFrameRate.
	/// </summary>
	private float _refreshTime = .5f;
	private float _timeCounter = 0f;
	private float _frameCounter = 0f;
	private float _lastFrameRate = 0.0f;
	public UILabel _label_fps;
	public bool _show_fps = false;

	public Color _sc_color_collect = Color.gray;

	/// <summary>
	/// NGUI inline color tags, each holding a hexadecimal RGB value, meant to be prefixed to label
	/// text.
	/// </summary>
	public static string	RED_COLOR = "[FF0000]";
	public static string	CYAN_COLOR = "[00FFFF]";
	public static string	BLUE_COLOR = "[0000FF]";
	public static string	DARK_BLUE_COLOR = "[0000A0]";
	public static string	LIGHT_BLUE_COLOR = "[ADD8E6]";
	public static string	PURPLE_COLOR = "[800080]";
	public static string	YELLOW_COLOR = "[ffff00]";
	public static string	LIME_COLOR = "[00FF00]";
	public static string	MAGENTA_COLOR = "[FF00FF]";
	public static string	WHITE_COLOR = "[FFFFFF]";
	public static string	SILVER_COLOR = "[C0C0C0]";
	public static string	GRAY_COLOR = "[808080]";
	public static string	BLACK_COLOR = "[000000]";
	public static string	ORANGE_COLOR = "[FFA500]";
	public static string	BROWN_COLOR = "[A52A2A]";
	public static string	MAROON_COLOR = "[800000]";
	public static string	GREEN_COLOR = "[008000]";
	public static string	OLIVE_COLOR = "[808000]";

	public string		_str_current_map_name = string.Empty;

	public bool			_b_hide_right_ui = false;

	private float _sav_time_scale = 1f;

	public DateTime _cur_attendance_time;

	public int _attendance_reset_time = 0;

	public long _cur_BP = 0;

	public int _current_lobby_camera_slot;

	public ui_panel_check_update	_pl_check_update;
	public ui_panel_select_server	_pl_sel_server;

	public bool _b_service_status_from_server;
	public service_info.st_gsg_info _sel_gsg_info;

	private bool _server_response_wait_popup_created;

	private List<panel_stack_data> _current_ui_stack = new List<panel_stack_data>();

	private int _popup_depth		= 100000;
	private int _popup_depth_mul	= 10;
	private int _depth_mul			= 10;

	public GameObject _container_inactive;

	public UISprite[]	_item_frame_list_type2	= new UISprite[6];
	public UISprite		_consume_item_frame;
	public UISprite		_avatar_frame_normal;
	public UISprite		_avatar_frame_trascended;
	public UISprite		_skill_frame;
	public UISprite		_icon_coin;
	public UISprite		_icon_cash;

	public ui_image_number					_prefab_ui_image_number;
	public ui_button						_prefab_ui_button;
	public ui_button						_prefab_ui_button_back;
	public ui_button						_prefab_ui_button_close;
	public ui_toggle						_prefab_ui_toggle_common;
	public ui_toggle						_prefab_ui_toggle_ranking_small;
	public ui_state_button					_prefab_ui_state_button_sort_order;
	public ui_sort_drop_menu				_prefab_ui_sort_drop_menu;
	public ui_user_slot						_prefab_ui_user_slot;
	public ui_user_slot_type4				_prefab_ui_user_slot_type4;
	public ui_avatar_slot_type1				_prefab_ui_avatar_slot_type1;
	public ui_avatar_slot_type2				_prefab_ui_avatar_slot_type2;
	public ui_avatar_slot_type3				_prefab_ui_avatar_slot_type3;
	public ui_avatar_slot_type4				_prefab_ui_avatar_slot_type4;
	public UIProgressBar					_prefab_progressbar_hp;
	public UIProgressBar					_prefab_progressbar_energy;
	public ui_item_slot_type1				_prefab_ui_item_slot_type1;
	public ui_item_slot_type2				_prefab_ui_item_slot_type2;
	public ui_item_slot_type3				_prefab_ui_item_slot_type3;
	public ui_item_slot_type4				_prefab_ui_item_slot_type4;
	public ui_enchant_material_slot_base	_prefab_ui_enchant_material_slot_type1;
	public ui_enchant_material_slot_base	_prefab_ui_enchant_material_slot_type2;
	public ui_enchant_material_slot_base	_prefab_ui_enchant_material_slot_type3;
	public ui_enchant_material_slot_base	_prefab_ui_enchant_material_slot_type4;
	public ui_enchant_material_slot_base	_prefab_ui_enchant_material_slot_type5;
	public ui_skill_slot_base				_prefab_ui_skill_slot_type2;
	public ui_avatar_info_skill_slot		_prefab_ui_avatar_info_skill_slot;
	public ui_weapon_slot_base				_prefab_ui_weapon_slot_type2;
	public UISprite							_prefab_star_sprite;

	public UIAtlas _skill_frame_atlas;

	public Color _color_shop_slot_enough_money;
	public Color _color_shop_slot_not_enough_money;
	public Color _color_active_skill;
	public Color _color_assist_skill;
	public Color _color_leader_skill;
	public Color _color_passive_skill;
	public Color _color_extra_skill;

	public string _active_skill_frame_sprite_name;
	public string _leader_skill_frame_sprite_name;
	public string _passive_skill_frame_sprite_name;

	public Material _mtl_gray;

	public Color	_color_material_plus_green;
	public Color	_color_material_plus_yellow;
	public Color[]	_color_team_sprite	= new Color[3];

	public UISprite		_sprite_icon_loading;
	public UISprite[]	_sprite_image_number	= new UISprite[10];

	public StringBuilder _string_builder = new StringBuilder();

	public ui_panel_tooltip _panel_tooltip;

	private ui_panel_base			_current_ui_panel_base;
	private ui_panel_friend			_ui_panel_friend;
	private ui_panel_achieve		_ui_panel_achieve;
	private ui_panel_achieve_daily	_ui_panel_achieve_daily;

	public ui_top_menu_back			_ui_top_menu_back;
	private ui_panel_top_menu_base	_panel_top_left;

	private List<check_popup_data> _check_popup_type_list = new List<check_popup_data>();

	public List<ui_panel_base>		_lst_game_hud	= new List<ui_panel_base>();
	public ui_panel_hud				_pl_hud;
	public ui_panel_hud_top_left	_pl_hud_top_left;
	public ui_panel_hud_reward		_pl_hud_reward;
	public ui_panel_hud_bottom		_pl_hud_bottom;
	public ui_panel_hud_boss		_pl_hud_boss;
	public ui_panel_hud_time		_pl_hud_time;
	public ui_panel_minimap			_pl_hud_minimap;
	public GameObject				_info_minimap;
	public ui_panel_skip			_pl_skip;
	public ui_panel_block_ui		_pl_block_ui;
	public ui_panel_msg_left		_pl_msg_left;
	public ui_panel_fade			_pl_fade;
	public ui_panel_inp_drag		_pl_inp_drag;

	public List<ui_panel_hud_bg>	_lst_hud_bg	= new List<ui_panel_hud_bg>();
	public List<string>				_lst_elem	= new List<string>();
	public List<string>				_lst_back	= new List<string>();
	public List<string>				_lst_frame	= new List<string>();

	public query_gacha_play_rep _query_qt_reward;

	public Dictionary<string, ui_panel_base>	_dic_pl_gui		= new Dictionary<string, ui_panel_base>();
	public List<ui_panel_base>					_lst_pl_stack	= new List<ui_panel_base>();

	public static mgr_gui	singleton{
		get{
			return m_singleton;
		}
	} 
	
	/// <summary>
	/// Registers the singleton before any other Awake-time setup runs. The message collections are
	/// replaced with new empty ones here, so numbered message ids always start from a clean state
	/// and any serialized contents of the public id list are discarded.
	/// </summary>
	void Awake(){
		m_singleton			= this;
		m_dic_msg			= new Dictionary<int, ui_panel_msg>();
		m_lst_gen_msg_id	= new List<int>();
		m_next_panel			= e_panel_type._e_invalid;

		initialize_awake_bocos();
	}
	
	// Use this for initialization
	void Start () {
		// Activates the tooltip object at start only when one has been assigned.
		if(Tooltip != null) {
			Tooltip.SetActive(true);
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Label visibility follows _show_fps every frame, so toggling the flag at runtime shows or
		// hides the counter immediately.
		if( null != _label_fps )
			_label_fps.gameObject.SetActive( _show_fps );

		if (_show_fps && null != _label_fps) {
			// Accumulates time and frames until the window fills; for example 30 frames over 0.5
			// seconds gives a rate of 60.
			if (_timeCounter < _refreshTime) {
				_timeCounter += Time.deltaTime;
				_frameCounter++;
			} else {
				// The divisor is never zero here, because this branch is only reached once
				// _timeCounter has reached _refreshTime.
				_lastFrameRate = (float)_frameCounter/_timeCounter;
				_frameCounter = 0;
				_timeCounter = 0.0f;
			}

			// Written every frame, but the value changes only once per window and reads 0 until
			// the first window completes.
			_label_fps.text	= _lastFrameRate.ToString();
		}

		// Escape first tries to close the current panel through request_ui_pl_back; only when that
		// reports nothing was handled does request_esc run.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(request_ui_pl_back() == false)
				request_esc();
		}
	}

	/// <summary>
	/// Stopping before starting restarts the ten-second countdown instead of running two timers.
	/// String names are used because Unity's StopCoroutine(string) only stops coroutines that were
	/// started by name.
	/// </summary>
	public void StartCo_TopRightUI(){
		StopCoroutine ("disappear_topright_ui");
		StartCoroutine ("disappear_topright_ui");
	}

	public void StopCo_TopRightUI(){
		StopCoroutine ("disappear_topright_ui");
	}
	
	public void StartCo_BottomLeftUI(){
		StopCoroutine ("disappear_bottomleft_ui");
		StartCoroutine ("disappear_bottomleft_ui");
	}
	
	public void StopCo_BottomLeftUI(){
		StopCoroutine ("disappear_bottomleft_ui");
	}

	public void StartCo_LeftUI(){
		StopCoroutine ("disappear_left_ui");
		StartCoroutine ("disappear_left_ui");
	}
	
	public void StopCo_LeftUI(){
		StopCoroutine ("disappear_left_ui");
	}

	/// <summary>
	/// Waits ten seconds, then asks the lobby top-right panel to disappear unless the prologue
	/// manager reports a tutorial in progress, in which case the element simply stays visible.
	/// </summary>
	IEnumerator disappear_topright_ui() {
		yield return new WaitForSeconds(10);
		// In the tutorial this only yields one frame; the check on the next line repeats the
		// tutorial test, so hiding is still skipped.
		if(mgr_prologue.singleton.is_Tutorial()) yield return null;
		if(_obj_ui_top_right != null && !mgr_prologue.singleton.is_Tutorial()) {
			_obj_ui_top_right.GetComponent<ui_panel_lobby_top_right>().on_disappear();
			yield return null;
		}
	}

	IEnumerator disappear_left_ui() {
		yield return new WaitForSeconds(10);
		if(mgr_prologue.singleton.is_Tutorial()) yield return null;
		if(_obj_ui_left != null && !mgr_prologue.singleton.is_Tutorial()) {
			_obj_ui_left.GetComponent<ui_panel_lobby_left>().on_disappear();
			yield return null;
		}
	}
	
	IEnumerator disappear_bottomleft_ui() {
		yield return new WaitForSeconds(10);
		if(mgr_prologue.singleton.is_Tutorial()) yield return null;
		if(_obj_ui_bottom_left != null && !mgr_prologue.singleton.is_Tutorial()) {
			_obj_ui_bottom_left.GetComponent<ui_panel_lobby_bottom_left>().on_disappear();
			yield return null;
		}
	}

	IEnumerator disappear_bottomright_ui() {
		yield return new WaitForSeconds(10);
		if(mgr_prologue.singleton.is_Tutorial()) yield return null;
		if(_obj_ui_bottom_right != null && !mgr_prologue.singleton.is_Tutorial()) {
			_obj_ui_bottom_right.GetComponent<ui_panel_lobby_bottom_right>().on_disappear();
			yield return null;
		}
	}

	/// <summary>
	/// Renumbers depths under go, including inactive children and go itself. When go carries a
	/// UIPanel, every UIPanel below it is renumbered; otherwise every UIWidget is. Depths are
	/// assigned in the order GetComponentsInChildren returns them, starting at adjustment.
	/// </summary>
	public static int adjust_depth (GameObject go, int adjustment) {
		if (go != null) {
			UIPanel panel = go.GetComponent<UIPanel>();

			if (panel != null) {
				UIPanel[] widgets = go.GetComponentsInChildren<UIPanel>(true);
				
				for (int i = 0; i < widgets.Length; ++i) {
					UIPanel w = widgets[i];
					// For adjustment 100 and three panels, the depths become 100, 101 and 102.
					w.depth	= adjustment + i;
				}
				
				// Returns the next unused depth, 103 in that example, so callers can stack further
				// objects above.
				return widgets.Length + adjustment;
				
			} else {
				UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
				
				for (int i = 0, imax = widgets.Length; i < imax; ++i) {
					UIWidget w = widgets[i];
					w.depth	= adjustment + i;
				}
				
				return widgets.Length + adjustment;
			}
		}
		// A null object leaves everything untouched and yields 0, not adjustment.
		return 0;
	}

	/// <summary>
	/// Does nothing when no 3D UI camera is assigned.
	/// </summary>
	public void set_ui_3d_cam(bool p_val){
		if(null == _ui_3d_cam){
			return;
		}
		
		_ui_3d_cam.enabled	= p_val;
	}

	/// <summary>
	/// Returns true when any of the listed shop, attendance, chat, player info, result or mail
	/// panel fields currently holds a reference.
	/// </summary>
	public bool check_skip_lobby_camera_action()
	{
		if( _pl_shop_cash != null ||
		   _pl_shop_coin != null ||
		   _pl_shop_ticket != null ||
		   _pl_attendance != null ||
		   _pl_chatting != null ||
		   _pl_player_info != null ||
		   _pl_shop_result != null ||
		   _pl_gacha_result != null ||
		   _pl_mail != null
		   )
		{
			return true; 
		}

		return false;
	}

	public bool check_skip_lobby_camera_action_2()
	{

		// Combines panel types found through ui_panel_type_is_in_stack with direct checks of panel
		// fields; any single match makes the result true.
		if( ui_panel_type_is_in_stack(e_ui_panel_type.avatar_info_final) ||
		   ui_panel_type_is_in_stack(e_ui_panel_type.world_map_new) ||
		   ui_panel_type_is_in_stack(e_ui_panel_type.adventure) ||
		   ui_panel_type_is_in_stack(e_ui_panel_type.ranking) ||
		   ui_panel_type_is_in_stack(e_ui_panel_type.crusader) ||
		    _pl_collection != null ||
		    _pl_friend != null ||
		    _pl_own_item != null ||
		    _pl_achieve_daily != null || _pl_achieve != null)
		{
			return true; 
		}
		
		return false;
	}


	

	public void push_system_msg(string _p_str_msg)
	{
	}
	
	/// <summary>
	/// Opens a numbered message whose text is looked up in the string table by key name, and
	/// returns its id or -1 on failure. Any message already tracked as current is hidden first,
	/// even if this call later fails.
	/// </summary>
	public int show_msg_by_string_index(string p_str_msg, e_ui_msg p_type, GameObject p_receiver, string p_callback_ok, string p_callback_cancel)
	{
		if(m_cur_msg_id != -1)
		{
			hide_msg(m_cur_msg_id);
			m_cur_msg_id = -1;
		}

		// An unknown key aborts before any panel is created, leaving no current message.
		string_info info	= table_string.singleton.find_info(p_str_msg);
		if(info == null)
		{
			Debug.Log("----------------- show msg info == null");
			m_cur_msg_id	= -1;
			return -1;
		}
		
		GameObject obj		= create_ui_top_by_type(e_panel_type._e_msg, e_ui_anchor._e_center);
		if( null == obj )
		{
			return -1;
		}
		
		ui_panel_msg panel	= obj.GetComponent<ui_panel_msg>();
		if(null == panel)
		{
			return -1;
		}
		
		// Id choice: with free list [3, 5], id 3 is taken and removed; with an empty list and
		// m_gen_msg_id at 4, the counter becomes 5 and 5 is used.
		int id				= m_gen_msg_id;
		if(m_lst_gen_msg_id.Count > 0)
		{
			id				= m_lst_gen_msg_id[0];
			m_lst_gen_msg_id.Remove(id);
		}
		else
		{
			m_gen_msg_id++;
			id				= m_gen_msg_id;
		}
		
		// The new panel is registered and becomes current only if its id is not already in use.
		if(!m_dic_msg.ContainsKey(id))
		{
			m_dic_msg.Add(id,panel);
			panel.m_index	= id;
			m_cur_msg_id	= id;
			
			panel.show_msg(p_type);
			
			// Displayed text comes from the string table by the same key that was validated above.
			string str		= table_string.singleton.get_string_by_keyname(p_str_msg);
			panel.set_message(str);
			
			// Callback names are stored only together with a receiver; without one the panel keeps
			// whatever callback values it already had.
			if(null != p_receiver)
			{
				panel.m_receiver		= p_receiver;
				panel.m_callback_ok		= p_callback_ok;
				panel.m_callback_cancel	= p_callback_cancel;
			}
			
			return id;
		}
		
		// On an id clash the freshly created panel object is destroyed, the counter is stepped
		// back by one, and -1 is returned.
		Debug.Log("mgr_gui : show_msg  : " + id);
		
		DestroyObject(obj);
		
		m_gen_msg_id--;
		
		return -1;
	}
	
	/// <summary>
	/// Same flow as show_msg_by_string_index, but p_str_msg is shown as literal text with no
	/// string-table lookup.
	/// </summary>
	public int show_msg(string p_str_msg, e_ui_msg p_type, GameObject p_receiver, string p_callback_ok, string p_callback_cancel)
	{
		if(m_cur_msg_id != -1)
		{
			hide_msg(m_cur_msg_id);
			m_cur_msg_id = -1;
		}
		
		GameObject obj		= create_ui_top_by_type(e_panel_type._e_msg, e_ui_anchor._e_center);
		if( null == obj )
		{						
			return -1;
		}
		
		ui_panel_msg panel	= obj.GetComponent<ui_panel_msg>();
		if(null == panel)
		{				
			return -1;
		}
		
		int id				= m_gen_msg_id;
		if(m_lst_gen_msg_id.Count > 0)
		{
			id				= m_lst_gen_msg_id[0];
			m_lst_gen_msg_id.Remove(id);
		}
		else
		{			
			m_gen_msg_id++;
			id				= m_gen_msg_id;
		}

		if(!m_dic_msg.ContainsKey(id))
		{			
			m_dic_msg.Add(id,panel);
			panel.m_index	= id;
			m_cur_msg_id	= id;
			
			panel.show_msg(p_type);
			
			// The caller's string is shown as is.
			panel.set_message(p_str_msg);
						
			if(null != p_receiver)
			{
				panel.m_receiver		= p_receiver;
				panel.m_callback_ok		= p_callback_ok;
				panel.m_callback_cancel	= p_callback_cancel;
			}
			
			return id;
		}

		Debug.Log("mgr_gui : show_msg  : " + id);

		DestroyObject(obj);

		m_gen_msg_id--;
		
		return -1;		
	}
	
	/// <summary>
	/// Only asks the panel to hide; the id stays registered in m_dic_msg and is not returned to the
	/// free list.
	/// </summary>
	public void hide_msg(int p_index)
	{
		if(!m_dic_msg.ContainsKey(p_index))
			return;
		
		ui_panel_msg panel	= m_dic_msg[p_index];
		panel.hide_msg();
	}
	
	/// <summary>
	/// Releases an id: adds it to the free list once, skipping duplicates, and drops its dictionary
	/// entry. The panel object itself is not touched here.
	/// </summary>
	public void remove_msg_by_index(int p_index)
	{	
		if(!m_dic_msg.ContainsKey(p_index))
			return;
		
		if(!m_lst_gen_msg_id.Contains(p_index))
		{
			m_lst_gen_msg_id.Add(p_index);			
		}
		
		m_dic_msg.Remove(p_index);
	}
	
	public bool is_exist_type_msg(e_ui_msg_type p_msg_type)
	{
		if(m_dic_type_msg.ContainsKey(p_msg_type))
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Opens a typed message panel, at most one per e_ui_msg_type, and returns it, or null if that
	/// type is already showing or creation fails.
	/// </summary>
	public ui_panel_msg show_msg(e_ui_msg_type p_msg_type, string p_str_msg, e_ui_msg p_type, GameObject p_receiver, string p_callback_ok, string p_callback_cancel)
	{
		if(m_cur_msg_id != -1)
		{
			hide_msg(m_cur_msg_id);
			m_cur_msg_id = -1;
		}
		
		// A type that is already open returns null and leaves the existing panel untouched, but
		// the numbered message hidden just above stays hidden.
		if(m_dic_type_msg.ContainsKey(p_msg_type) == true)
			return null;

		// Loaded from a fixed resource path rather than through create_ui_top_by_type, so depth is
		// set manually below.
		GameObject obj		= create_ui_by_path("res_ui_base/panel/panel_msg", e_ui_anchor._e_center);
		if( null == obj )
		{						
			return null;
		}
		
		ui_panel_msg panel	= obj.GetComponent<ui_panel_msg>();
		if(null == panel)
		{				
			return null;
		}

		// The type is registered before the panel is configured, so later calls for the same type
		// are refused from this point on.
		m_dic_type_msg.Add(p_msg_type, panel);
		panel.m_type			= p_msg_type;

		// Processing-type messages get their processing layout before the text is set.
		if(panel.m_type == e_ui_msg_type._e_processing)
		{
			panel.set_ui_process();
		}

		// get_popup_depth supplies the depth, and custom depth is flagged only when the object has
		// a UIPanel to receive it.
		int new_depth = singleton.get_popup_depth();
		
		UIPanel p					= obj.GetComponent<UIPanel>();
		if(null != p)
		{
			p.depth					= new_depth;
			panel.set_use_custon_depth(true);
		}
		
		panel.show_msg(p_type);
		panel.set_message(p_str_msg);
		
		if(null != p_receiver)
		{
			panel.m_receiver		= p_receiver;			
			panel.m_callback_ok		= p_callback_ok;
			panel.m_callback_cancel	= p_callback_cancel;
		}

		// Typed panels get no numeric id and do not become the current message, so m_cur_msg_id
		// stays -1 after this call.
		return panel;
	}
}
