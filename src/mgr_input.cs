/*
 * Handles mouse and touch input for the scene each frame. Picks cast a ray from the main camera
 * against the ground, character, helper and enemy layers, and the results become selection,
 * targeting, move orders and lobby hero swipes. Update drives the flow: it applies a pending lock
 * request, stops for blocking panels, skill effects or a lock, then handles the left-button press,
 * release and hold, and finally turns a ground click into a move. The pick methods write shared
 * state (_e_sel_type, _con_sel_drag, _layer_hit, _v_hit), which Update and
 * select_player/select_enemy then read. Layer indices are -1 until Start resolves them by name.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class mgr_input : MonoBehaviour 
{
	// 外部控制組件.ex UI
	enum e_sel_type
	{
		/// <summary>
		/// Every pick method that classifies a hit sets _e_none first. A miss, or a character hit
		/// with no obj_container, leaves the type at _e_none.
		/// </summary>
		_e_none = 0,
		_e_friend,
		_e_enemy, 
		_e_helper,	// include object that can select except char ex.store
		_e_ground,
		
	}
	
		
	/// <summary>
	/// While true, Update handles only left-button releases, as helper-only picks. Change it
	/// through set_lock_control rather than directly, so the change lands at a frame boundary.
	/// </summary>
	public bool _lock					= false;
	/// <summary>
	/// Pending lock request from set_lock_control. The next Update copies _request_lock_val into
	/// _lock and then skips all other input handling for that frame.
	/// </summary>
	public bool _request_lock			= false;
	public bool _request_lock_val		= false;
	/// <summary>
	/// Blocks process_pick_helper only; process_pick_reward ignores it.
	/// </summary>
	public bool _lock_helper			= false;
	public bool _lock_pick				= false;							// 讓pick失效
	public bool _b_enable_pick			= false;
	public bool _b_orbit 				= false;							// 旋轉鏡頭中
	public bool _b_down					= false;							// 鼠標按住中...
	public bool _b_rdown				= false;
	/// <summary>
	/// True only while the press that completes a double click is being handled, so process_pick
	/// can see it. It is cleared at the end of that same press block.
	/// </summary>
	public bool _b_doubleclick			= false;
	/// <summary>
	/// Set once a held pointer moves more than 5 pixels horizontally in the main, visit or square
	/// lobby. The next release commits the hero swipe and clears it.
	/// </summary>
	public bool _b_dragclick			= false;
	/// <summary>
	/// Same drag marker for the lobby hero info panel. It only makes the next release skip the
	/// tap-to-animate check.
	/// </summary>
	public bool _b_dragclickinHeroInfo	= false;
	public bool _b_movehero				= false;
	public bool _b_follow_cam			= false;
	/// <summary>
	/// Lobby camera slot of the last friendly character picked. A double click whose selection has
	/// this same slot starts obj_aniheroCamera.
	/// </summary>
	private int _double_char_id			= 0;
	public bool _prod_skill_lock		= false;							// 技能特效中
	
	/// <summary>
	/// Armed when a friend is picked while no HUD is open. Update later plays one random action
	/// animation once more than 0.5 s have passed since the last press; drags and the hero camera
	/// path disarm it.
	/// </summary>
	public bool _b_actionani			= false;
	/// <summary>
	/// While true and not orbiting, a held button draws the target line and the release commits the
	/// drag according to _e_sel_type. Every left release clears it.
	/// </summary>
	public bool _b_view_sel_line		= false;
	/// <summary>
	/// Suppresses only the delayed action animation check in Update.
	/// </summary>
	public bool _b_ui_click				= false;
	public aniheroCamera obj_aniheroCamera;
	
	// private values.
	e_sel_type	_e_sel_type				= e_sel_type._e_none;				// 拖拽時目標選取的型態
	
	/// <summary>
	/// Layer indices, resolved by name in Start and used as bit positions when building raycast and
	/// light masks.
	/// </summary>
	int	_layer_ui_2d					= -1;
	int	_layer_ui_3d					= -1;
	int	_layer_movable					= -1;
	int	_layer_trigger					= -1;
	int	_layer_skin						= -1;
	int	_layer_skill					= -1;
	int _layer_helper					= -1;
	int _layer_char						= -1;
	int _layer_ground					= -1;
	int _layer_ground_skin				= -1;
	int _layer_effect					= -1;
	int _layer_wall						= -1;
	int _layer_sensor					= -1;
	int _layer_enemy					= -1;
	int _layer_portrait_0				= -1;
	int _layer_portrait_1				= -1;
	int _layer_portrait_2				= -1;
	int _layer_load						= -1;
	int _layer_effect_skin				= -1;
	int _layer_ui_top					= -1;
	int _layer_alpha_skin				= -1;
	int _layer_ui_eff					= -1;
	int _layer_ui_pd					= -1;
	/// <summary>
	/// Layer of the object hit by the latest pick raycast. check_char and check_help decide from
	/// this value, not from their argument, so they must run after a raycast has set it.
	/// </summary>
	int _layer_hit						= -1;
	
	
	/// <summary>
	/// World point of the latest pick hit; ground clicks and drags use it as the move target.
	/// </summary>
	public Vector3			_v_hit					= Vector3.zero;
	/// <summary>
	/// Pointer position at the last left press. Every swipe distance and direction is measured
	/// horizontally from here.
	/// </summary>
	Vector3					_v_mouseInitPos			= Vector3.zero;
	Vector3					_v_old					= Vector3.zero;
	Vector3					_v_temp					= Vector3.zero;
	
	/// <summary>
	/// Source of every pick ray. change_main_camera and return_main_camera swap it.
	/// </summary>
	public Camera			_main_camera			= null;
	public Camera			_figure_camera			= null;
	public Camera			_item_camera			= null;
	public Light			_light_main				= null;
	public Light			_light_figure_mode		= null;
	public Light			_light_dialog			= null;
	public Transform		_tf_light_main			= null;
	public Transform		_tf_cam_main			= null;
	
	// 選擇目標
	static mgr_input	m_singleton				= null;
	/// <summary>
	/// Currently selected friendly character. Drag lines start from it, and it receives manual
	/// targets and move orders.
	/// </summary>
	public obj_container	_con_seleted		= null;
	/// <summary>
	/// Enemy chosen through select_enemy. It carries the enemy selection marker when chosen in the
	/// siege, collection or avatar information panel.
	/// </summary>
	public obj_container 	_con_selected_enemy	= null;
	/// <summary>
	/// Character under the pointer in the latest pick. Each pick clears it before casting.
	/// </summary>
	public obj_container 	_con_sel_drag		= null;
	
	// 鎖定目標.
	public obj_sel_line		_select_line;
	/// <summary>
	/// Time of the last left press. It is set to -1 after a double click or a fast swipe, so the
	/// next press can't pair with an old one, and the elapsed time then always exceeds 0.5 s.
	/// </summary>
	float 					doubleClickStart 	= 0f;
	/// <summary>
	/// Time a lobby drag started. It is recorded only on the first frame past the 5-pixel
	/// threshold.
	/// </summary>
	float 					dragClickStart 		= 0f; 
										
	public bool				_b_first_select		= false;
	
	Camera					_save_cam;
	/// <summary>
	/// Characters in a group selection. While it is non-empty, a ground click moves the whole group
	/// instead of the single selection.
	/// </summary>
	public List<obj_container>	_lst_sel_all;
	/// <summary>
	/// Formation used by request_move_select_all; slot i gives the target for list member i.
	/// </summary>
	public obj_pos_data			_pos_data;
	/// <summary>
	/// Formation anchored to the selected leader; members use the slot at their avatar slot index.
	/// </summary>
	public obj_pos_data			_pos_data_leader;
	public bool					_delay_select;
	/// <summary>
	/// Length in seconds of a delayed-select window started by request_delay_select.
	/// </summary>
	public float				_t_delay_select			= 1f;
	float						_t_cur_delay_select		= 0f;
	obj_container				_con_inter_sel			= null;
	// camera
	public Camera	_camera_main_effect;
	// for limit rotation angle
	public float	_orb_x_min_limit_angle	= 15.0f;
	public float	_orb_x_max_limit_angle	= 10.0f;
	public float	_orb_y_limit_angle		= 13.0f;
	public float	_orb_zoom_min			= 0.4f;
	public float	_orb_zoom_max			= 0.3f;
	
	/// <summary>
	/// Restates the field defaults. The list must exist before any Add, Clear or Count call on it.
	/// </summary>
	public mgr_input()
	{
		_lst_sel_all		= new List<obj_container>();
		_layer_ui_2d		= -1;
		_layer_ui_3d		= -1;
		_layer_movable		= -1;
		_layer_trigger		= -1;
		_layer_skin			= -1;
		_layer_skill		= -1;
		_layer_helper		= -1;
		_layer_char			= -1;
		_layer_ground		= -1;
		_layer_ground_skin	= -1;
		_layer_effect		= -1;
		_layer_wall			= -1;
		_layer_sensor		= -1;
		_layer_enemy		= -1;
		_layer_portrait_0	= -1;
		_layer_portrait_1	= -1;
		_layer_portrait_2	= -1;
		_layer_load			= -1;
		_layer_effect_skin	= -1;
		_layer_ui_top		= -1;
		_layer_alpha_skin	= -1;
		_layer_ui_eff		= -1;
		_layer_ui_pd		= -1;
		_layer_hit			= -1;
		
		_v_hit				= Vector3.zero;
		_v_mouseInitPos		= Vector3.zero;
		_v_old				= Vector3.zero;
		_v_temp				= Vector3.zero;
	}
	
	/// <summary>
	/// Null until Awake has run on the instance.
	/// </summary>
	public static mgr_input singleton
	{
		get
		{ 
			return m_singleton; 	
		}
	}
	
	void Awake()
	{
		m_singleton = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		// NameToLayer returns -1 for a name that isn't defined. _layer_hit is not resolved here
		// because only raycasts set it.
		_layer_ui_2d		= LayerMask.NameToLayer("layer_ui_2d");
		_layer_ui_3d		= LayerMask.NameToLayer("layer_ui_3d");
		_layer_movable		= LayerMask.NameToLayer("layer_movable");
		_layer_trigger		= LayerMask.NameToLayer("layer_trigger");
		_layer_skin			= LayerMask.NameToLayer("layer_skin");
		_layer_skill		= LayerMask.NameToLayer("layer_skill");
		_layer_helper		= LayerMask.NameToLayer("layer_helper");
		_layer_char			= LayerMask.NameToLayer("layer_char");
		_layer_ground		= LayerMask.NameToLayer("layer_ground");
		_layer_ground_skin	= LayerMask.NameToLayer("layer_ground_skin");
		_layer_effect		= LayerMask.NameToLayer("layer_effect");
		_layer_wall			= LayerMask.NameToLayer("layer_wall");
		_layer_sensor		= LayerMask.NameToLayer("layer_sensor");
		_layer_enemy		= LayerMask.NameToLayer("layer_enemy");
		_layer_portrait_0	= LayerMask.NameToLayer("layer_portrait_0");
		_layer_portrait_1	= LayerMask.NameToLayer("layer_portrait_1");
		_layer_portrait_2	= LayerMask.NameToLayer("layer_portrait_2");
		_layer_load			= LayerMask.NameToLayer("layer_load");
		_layer_effect_skin	= LayerMask.NameToLayer("layer_effect_skin");
		_layer_ui_top		= LayerMask.NameToLayer("layer_ui_top");
		_layer_alpha_skin	= LayerMask.NameToLayer("layer_alpha_skin");
		_layer_ui_eff		= LayerMask.NameToLayer("layer_ui_eff");
		_layer_ui_pd		= LayerMask.NameToLayer("layer_ui_pd");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The delay timer and leader formation update every frame, even when input is locked or a
		// panel blocks it.
		process_delay_select();
		follow_leader_pos_data();
		// Consumes a pending lock request. The frame ends without any pointer handling and with
		// the target line flag cleared.
		if ( _request_lock )
		{
			_lock 				= _request_lock_val;
			_request_lock		= false;
			_b_view_sel_line	= false;
			return;
		}
		
			
		// An open player info panel or a running skill effect stops all input for the frame.
		if( mgr_gui.singleton._pl_player_info != null) return;
		if( _prod_skill_lock) return;
		// While locked, a left release can still click helper objects through process_pick_helper.
		if ( _lock ) 
		{
			if (Input.GetMouseButtonUp(0)) 
				process_pick_helper();
			
			return;
		}
		
		// Only the delayed action animation is gated by this flag. The HUD, the lobby hero info
		// panel or a UI click turns it off.
		bool 		b_checkClick_update = true;
		bool 		b_clicked			= false;
		
		if( mgr_gui.singleton == null ) return;
		if( mgr_gui.singleton._pl_hud != null ||	 
			mgr_gui.singleton._pl_lobbyhero_info != null||
			_b_ui_click) 
			b_checkClick_update		= false;
		
		// Example: a friend picked at 10.0 s with no second press plays its action animation on
		// the first frame after 10.5 s, once.
		if( b_checkClick_update && _b_actionani && Time.time - doubleClickStart > 0.5f  && _con_seleted != null)
		{
			
			Debug.Log ("************ play ani 11111 ");
			_con_seleted.play_ani_rand(e_anim._e_action, WrapMode.Once, 1f, 0.3f);
			_b_actionani = false;
		}
			
		if(Input.GetMouseButtonDown( 1 )) 
			_b_rdown = true;
		
		// A press resets the scene idle counter and, in the collection panel, hides any tooltip.
		if( Input.GetMouseButtonDown( 0 ) )
		{
			_b_down = true;
			
			if (mgr_loader.singleton._db_scene != null)
			{
				mgr_loader.singleton._db_scene._time_count = 0;
			}
			
			
			if(mgr_gui.singleton._pl_collection != null)
			{
				UITooltip.ShowText(null);
			}
			
			_v_mouseInitPos = Input.mousePosition;
			
			// Example: press at 10.0 s stores 10.0. A press at 10.3 s is a double click and stores
			// -1. A press at 10.5 s then gives 10.5 - (-1) = 11.5, so it counts as a fresh single
			// press.
			if( Time.time - doubleClickStart < 0.5f )
			{		
				_b_doubleclick = true;
				doubleClickStart = -1f;
			}
			else
			{
				doubleClickStart = Time.time;;
			}
			
			// process_pick updates selection and _e_sel_type. Its result also gates the
			// ground-click handling at the end of Update.
			b_clicked = process_pick();
			
			// Pressing on the already selected friend itself cancels the target line.
			if( b_clicked && !_b_orbit )
			{
				if (_e_sel_type == e_sel_type._e_friend)
					if (_con_seleted == _con_sel_drag)
						_b_view_sel_line = false;
			}
			// In the lobby hero info panel a press enters orbit mode and hides the character HUD.
			// Pressing anything but a friend also exits the panel.
			if( mgr_gui.singleton._pl_lobbyhero_info != null )
			{
				set_orbit(true);
				mgr_obj.singleton.view_hud_char_info(false);
				if( _e_sel_type != e_sel_type._e_friend )
				{
					mgr_gui.singleton._pl_lobbyhero_info.on_exit();
					Debug.Log("*************** _b_actionani false");
					
				}
				
			}
			
			// The double-click flag lives only for this press, after process_pick has read it.
			_b_doubleclick = false;
		}
		
		else  if (Input.GetMouseButtonUp(0))
			{
			// Swipe and tap results are applied only after the player's own avatar has finished
			// loading.
			obj_control objctl;
			objctl = mgr_obj.singleton.get_self_control();
			if (objctl != null )
			   if( objctl.isFinishAvatarloading())
				{
					if (_b_dragclick && null == mgr_gui.singleton._pl_hud)
					{
						_b_actionani = false;
						
						_b_dragclick = false;
						
						
						// Commits a lobby swipe. Direction is 0 when the pointer ended right of
						// where it started, else 1. A distance over 200 pixels or a duration under
						// 0.6 s counts as fast: it requests an input lock and sets bMoveHero.
						// Example: start x 100, end x 350 gives 250 > 200, fast, direction 0.
						float tempXaxis = _v_mouseInitPos.x;
						float tempXaxisEnd = Input.mousePosition.x;
						float movedir = Mathf.Abs(tempXaxis - tempXaxisEnd);
						
						bool bruntime = false;
						if (Time.time - dragClickStart < 0.6f)
							{
								bruntime = true;
							}
					
						if (movedir > 200 || bruntime  ) 
							{
								doubleClickStart = -1f;
								singleton.set_lock_control(true);
							if (objctl != null) 
								{
									objctl.mv_time = 0;
									objctl._b_lobby_hero_move_start = true;
									
									//set move dirction
									if (tempXaxis-tempXaxisEnd < 0)
										objctl.ihero_move_Direction = 0;
									else 
										objctl.ihero_move_Direction = 1;
									
								    objctl.bMoveHero = true;
									objctl.set_hero_position_for_movetouch();
								}
							}
						else if (objctl != null)
							{
								objctl.mv_time = 0;
								objctl._b_lobby_hero_move_start = true;
								
								//set move dirction
								if (tempXaxis-tempXaxisEnd < 0)
									objctl.ihero_move_Direction = 0;
								else 
									objctl.ihero_move_Direction = 1;
								
								objctl.bMoveHero = false;
								objctl.set_hero_position_for_movetouch();
							}
						
						_b_movehero = true;
					}
			
				// In the hero info panel, a tap that wasn't a drag on the same avatar the panel
				// shows plays its action animation. A drag only clears the drag marker.
				if (!_b_dragclickinHeroInfo)
				{
					if (mgr_gui.singleton._pl_lobbyhero_info != null)
						
						if ((_e_sel_type == e_sel_type._e_friend) && (_con_seleted != null))
							//如果是在info畫面 點同樣的角色
							if( mgr_gui.singleton._pl_lobbyhero_info._obj_container._char._id_avatar == _con_seleted._char._id_avatar)
							{
								_con_seleted.play_ani_rand(e_anim._e_action, WrapMode.Once, 1f, 0.3f);
								_b_actionani = false;
							}
					
				}
				else
				{
					_b_dragclickinHeroInfo = false;
				}
				}
			GameObject 	go_from				= null;
			GameObject 	go_to				= null;
			bool		b_hostile			= false;
			bool		b_view_sel_line		= false;
			// With the target line active, the release commits based on what the last drag pick
			// found. A selected cleric gets the dragged friend as its manual target. A dragged
			// enemy becomes the selected enemy. Ground in the siege panel sends a user-controlled
			// selection to _v_hit.
			if( _b_view_sel_line && !_b_orbit)
			{
				if (_e_sel_type == e_sel_type._e_friend)
				{
						if( _con_sel_drag != null && _con_seleted != null && _con_seleted.get_avatar_class() == ZENVOVIA.e_class.CLERIC)
						{
							select_player(_con_sel_drag);
							_con_seleted.set_manual_target(_con_sel_drag);
						}
				} 
				else if (_e_sel_type == e_sel_type._e_enemy)
				{
						if( _con_sel_drag != null )
							select_enemy(_con_sel_drag);	
				}
				else if( _e_sel_type == e_sel_type._e_ground)
				{
						// 是攻城掠地要出發
						if (_layer_ground == _layer_hit && _con_seleted != null && _con_seleted.is_control_by_user())
						{
							// During the tutorial a ground drag release only logs and issues no
							// move.
							if (mgr_prologue.singleton._b_isTutorial)
							{
								if (!mgr_prologue.singleton._b_ReqSelectClickChar)
								Debug.Log ("char select drag");
							}
							else 
							{
								ui_panel_info pi = mgr_blackboard.singleton._save_pl_info;
								if (pi._e_type == ui_panel_info.e_type._siege)
									{
										_con_seleted.set_move_target_pos(_v_hit);
										_con_seleted.set_next_ai_state(StateID.ai_control_moving);
									}
							}
						}
				}
			}
			else if( !_b_view_sel_line && _e_sel_type == e_sel_type._e_enemy)
			{
					// A release over an enemy without the target line, while both an enemy and a
					// friend are selected, marks the result as hostile.
					if ( _con_selected_enemy != null )
						if ( _con_seleted != null )
							b_hostile = true;
			}
			
			// Every left release clears the press flags and the target line flag, whichever branch
			// ran.
			_b_down			= false;
			_b_rdown		= false;
			_b_view_sel_line= false;
			if( b_hostile )
			{
				if (go_from != null && go_to != null)
					_select_line.request_finish(go_from, go_to, b_hostile);
				else 
					_select_line.set_active(false);
			}
			else
			{
				_select_line.set_active(false);
			}
		}
		
		// The held button has four modes, checked in order: target-line drag, 3D lobby panning,
		// lobby hero drag, and hero info drag.
		if( _b_down )
		{
			bool b_recent_dragging = false;
			
			if( _b_view_sel_line && !_b_orbit)
			{
				// Re-picks every held frame so the line follows the pointer. A friendly drag back
				// onto the selection hides the line; otherwise the dragged character is set as the
				// manual target immediately.
				b_recent_dragging = process_pick_drag();
				if (_e_sel_type == e_sel_type._e_friend)
				{
					if (_con_seleted == _con_sel_drag)
						_select_line.set_active(false);
					
					else if( _con_sel_drag != null)
					{
						_select_line.line_a_to_b(_con_seleted.transform.position, _con_sel_drag.get_pos(), false);
						if(!_select_line.is_active())	_select_line.set_active(true);
						_con_seleted.set_manual_target(_con_sel_drag);
					}
				} 
				else if (_e_sel_type == e_sel_type._e_enemy)
				{
					if( _con_sel_drag != null)
					{
						_select_line.line_a_to_b(_con_seleted.transform.position, _con_sel_drag.get_pos(), true);
						if(!_select_line.is_active())	_select_line.set_active(true);
						_con_seleted.set_manual_target(_con_sel_drag);
					}
				}
				else if (_e_sel_type == e_sel_type._e_ground)
				{
					_select_line.line_a_to_b(_con_seleted.transform.position, _v_hit, false);
					if(!_select_line.is_active())	_select_line.set_active(true);
				}
			}
			// 還在城內拖拽目前的功能很有限, 只考慮左右移動.
			else if(mgr_gui.singleton._lobby_type == e_lobby_type.lobby_3d && mgr_gui.singleton._pl_lobby_square == null && mgr_gui.singleton._pl_visit_friend == null)
			{
				// 控制旋轉角度
				
				float tempXaxis = _v_mouseInitPos.x;
				// The signed offset is passed on as-is. Panning happens only while the scene's
				// prop transform is active.
				float tempXaxisEnd = Input.mousePosition.x;
				float movedir = tempXaxis - tempXaxisEnd; // if movedir > 0 變動鏡頭往左看 < 0 往右看
				
				if( mgr_loader.singleton._db_scene._trs_prop != null && mgr_loader.singleton._db_scene._trs_prop.gameObject.activeSelf)
				mgr_loader.singleton._db_scene.request_move_lobby_side(movedir);
				
				
								
			}
			else if( mgr_gui.singleton._pl_lobbyhero_info == null && mgr_gui.singleton._pl_hud == null && (mgr_gui.singleton._pl_main != null || mgr_gui.singleton._pl_visit_friend != null || mgr_gui.singleton._pl_lobby_square != null) )
			{
				// Moves the player's hero while the pointer drags. Example: start x 300, now x 280
				// gives distance 20 > 5, direction 1, and the hero is updated with 1 and 20 this
				// frame.
				obj_control objctl;
				objctl = mgr_obj.singleton.get_self_control();

				
				if (objctl != null)
					if( objctl.isFinishAvatarloading())
					{
						
						float tempXaxis 	= _v_mouseInitPos.x;
						float tempXaxisEnd 	= Input.mousePosition.x;
						float moveDist 		= Mathf.Abs(tempXaxisEnd - tempXaxis);
						
						if( moveDist > 5)
						{
							if( _con_seleted != null )_con_seleted.set_shadow(true);
							if ( !_b_dragclick )
							{
								dragClickStart = Time.time;
							}
								
							_b_dragclick 		= true;
							_b_actionani 		= false;
							_select_line._obj_player.SetActive(false);
							if (_b_dragclick)
							{
							//set move dirction
								if (tempXaxis-tempXaxisEnd < 0)
								{
									objctl.update_hero_position_for_movetouch(0,moveDist);
									
								}
								else 
								{
									objctl.update_hero_position_for_movetouch(1,moveDist);
									
								}
							}
						}
					}
				}
				
				else if( mgr_gui.singleton._pl_lobbyhero_info != null )
				{
					
					// In hero info only the drag is recorded: no hero movement, just the selection
					// marker hidden and the action animation disarmed.
					obj_control objctl;
					objctl = mgr_obj.singleton.get_self_control();
					if (objctl != null)
						if( objctl.isFinishAvatarloading())
						{
							float tempXaxis = _v_mouseInitPos.x;

							float tempXaxisEnd = Input.mousePosition.x;
							float moveDist = Mathf.Abs(tempXaxisEnd - tempXaxis);
							
							if( moveDist > 5)
							{
								if( _con_seleted != null )_con_seleted.set_shadow(true);
								if ( !_b_dragclickinHeroInfo )
								{
									dragClickStart = Time.time;
								}
								
								_b_dragclickinHeroInfo 	= true;
								
								_select_line._obj_player.SetActive(false);
								_b_actionani 		= false;
							}
						}
				}
				
		}
		
        
        // 物件被選取上
		if( !b_clicked )	return;
				
		
		
		// Runs only on the frame a press pick succeeded. A ground hit moves the group if one
		// exists. Otherwise a user-controlled selection moves to _v_hit in the siege, collection
		// or avatar information panel; the tutorial only logs.
		if( _layer_ground == _layer_hit ) 
		{
			if( is_select_all() ) 
			{
				request_move_select_all();
			}
			else if( null != _con_seleted && !_b_orbit) 
			{
				// 需求 是 按一下 取消Sel_Line
				if ( mgr_prologue.singleton._b_isTutorial)
				{
					if ( !mgr_prologue.singleton._b_ReqSelectDragChar)
							Debug.Log ("Char Select Click3");
				}
				else if ( _con_seleted.is_control_by_user() )
					{
						ui_panel_info pi = mgr_blackboard.singleton._save_pl_info;
						if( pi._e_type == ui_panel_info.e_type._siege || pi._e_type == ui_panel_info.e_type._collection || pi._e_type == ui_panel_info.e_type._avatar_information)
						{					   
									_con_seleted.set_move_target_pos(_v_hit);
									_con_seleted.set_next_ai_state(StateID.ai_control_moving);
						}
					}
			}
		}
	}
	
	/// <summary>
	/// The Camera is disabled first. If the dh_camera component is missing, the error is logged and
	/// the camera stays disabled.
	/// </summary>
	public void turn_off_main_camera()
	{
        _main_camera.enabled = false;
        dh_camera _cam = _main_camera.GetComponent( typeof( dh_camera ) ) as dh_camera;
        if( null == _cam )
        {
            log_reporter.ReportError( "main camera has no dh_camera component." );
            return;
        }
        _cam.enabled = false;
	}
	
	public void turn_on_main_camera()
	{
        _main_camera.enabled = true;
        dh_camera _cam = _main_camera.GetComponent( typeof( dh_camera ) ) as dh_camera;
        if( null == _cam )
        {
            log_reporter.ReportError( "main camera has no dh_camera component." );
            return;
        }
        _cam.enabled = true;
	}
	
	/// <summary>
	/// Main camera off, then the figure camera's object and component on; the reverse switch
	/// mirrors this order.
	/// </summary>
	public void switch_camera_to_figure_from_main()
	{
		turn_off_main_camera();
		_figure_camera.gameObject.SetActive(true);
		_figure_camera.enabled = true;
	}
	
	public void switch_camera_to_main_from_figure()
	{
		turn_on_main_camera();
		_figure_camera.gameObject.SetActive(false);
		_figure_camera.enabled = false;
	}
	
	public Camera get_figure_camera()
	{
		return _figure_camera;
	}
	
	// Turn off main light
	public void switch_light_to_figure_mode()
	{
		_light_main.gameObject.SetActive(false);
	}
	
		
	// Turn on main light
	public void switch_light_to_main()
	{
		_light_main.gameObject.SetActive(true);
	}
	
	public void set_main_light_active( bool p_active )
	{
		_light_main.gameObject.SetActive(p_active);
	}
	
	/// <summary>
	/// Casts up to 10000 units from the pointer and takes the nearest hit among the four masked
	/// layers. Helper hits win first, then characters; any other hit counts as ground.
	/// </summary>
	public bool process_pick()
	{
		_con_sel_drag = null;
		_e_sel_type	= e_sel_type._e_none;
		
		if( _lock ) return false;
		if( null == _main_camera ) return false;

		// Example: layers 8, 9, 10 and 11 give a mask with bits 8 to 11 set, 0xF00.
		int _mask = ( 1 << _layer_ground )
						|( 1 << _layer_char )
						|( 1 << _layer_helper )
						|( 1 << _layer_enemy );

		RaycastHit hit_info; 
		bool bresult = Physics.Raycast( _main_camera.ScreenPointToRay(Input.mousePosition), out hit_info, 10000.0f, _mask ); 
		if( bresult ) 
		{
			_v_hit 			= hit_info.point;
			_layer_hit		= hit_info.transform.gameObject.layer;
			
			// A helper hit fires its click event and removes a dropped item immediately with the
			// forced call.
			if( check_help(hit_info.transform.gameObject))
			{
				qt_obj _qt_obj = hit_info.transform.gameObject.GetComponent<qt_obj>();
				if( null != _qt_obj)
				{
					_qt_obj.evt_click();
				}
				
				obj_drop_item item = hit_info.transform.gameObject.GetComponent<obj_drop_item>();
				if (null != item)
				{
					item.request_force_disappear();
				}
				
				_e_sel_type	= e_sel_type._e_helper;
				return true;
			}
			
			// A friend is selected and may start the hero camera on a double click; an enemy goes
			// through select_enemy. Either way the pick reports success.
			if( check_char(hit_info.transform.gameObject))
			{
				obj_container _con 		= hit_info.transform.gameObject.GetComponent<obj_container>();
				if( null != _con )  
				{
					_con_sel_drag = _con;
					if( _con.get_friend_ship() == e_friendship._e_friend)
					{
						
						select_player(_con);
						if (mgr_gui.singleton._pl_hud == null)
						{
							_b_actionani   = true;
						}
						
						if (mgr_prologue.singleton._b_isTutorial == false && 
						    mgr_gui.singleton._pl_hud == null && _b_doubleclick )
						{
						   
							if (_con_seleted != null && _con_seleted._lobby_camera_slot_id == _double_char_id)
							{
								obj_aniheroCamera.on_new_play(_con);
									
								
								_b_actionani = false;
							}
						}
						else 
						{
							Debug.Log("Tutorial " + mgr_prologue.singleton._b_isTutorial);
						}
							
						
						// Stores the slot for the next double-click comparison; _con_seleted has
						// just been set by select_player.
						_double_char_id = _con_seleted._lobby_camera_slot_id;
					}
					else if( _con.get_friend_ship() == e_friendship._e_enemy)
						select_enemy(_con);
				}
				return true;
			}
			
			// 不在輔助物件與角色上
			
			_e_sel_type	= e_sel_type._e_ground;

			return true;
		}
		return false;
	}
	
	// select只適用於攻城的血條拖拽
	public bool process_pick_drag()
	{
		// isClick, isHelper, GameObject go_from, GameObject go_to, isFriend
		_con_sel_drag 	= null;
		// Classifies the hit like process_pick but within 1000 units and without selecting anyone.
		// Only helper click events fire.
		_e_sel_type		= e_sel_type._e_none;
		
		if( _lock ) return false;
		if( null == _main_camera ) return false;
		int _mask = ( 1 << _layer_ground )
						|( 1 << _layer_char )
						|( 1 << _layer_helper )
						|( 1 << _layer_enemy )
						;
		
		RaycastHit hit_info; 
		bool bresult = Physics.Raycast( _main_camera.ScreenPointToRay(Input.mousePosition), out hit_info, 1000f, _mask ); 
		if( bresult ) 
		{
			_v_hit 			= hit_info.point;
			_layer_hit		= hit_info.transform.gameObject.layer;
			
			if( check_help(hit_info.transform.gameObject))
			{
				qt_obj _qt_obj = hit_info.transform.gameObject.GetComponent<qt_obj>();
				if( null != _qt_obj)
				{
					_qt_obj.evt_click();
				}
				
				_e_sel_type	= e_sel_type._e_helper;
				return true;
			}
			
			if( check_char(hit_info.transform.gameObject))
			{
				obj_container _con 		= hit_info.transform.gameObject.GetComponent<obj_container>();
				if( null != _con )  
				{
					_con_sel_drag = _con;
					if( _con.get_friend_ship() == e_friendship._e_friend)
						_e_sel_type	= e_sel_type._e_friend;
					
					else if( _con.get_friend_ship() == e_friendship._e_enemy)
						_e_sel_type	= e_sel_type._e_enemy;
				}
				return true;
			}
			
			_e_sel_type	= e_sel_type._e_ground;
			return true;
		}
		return false;
	}
	
	
	// helper는 mdi3이외에 도움이 되는 정보를 보여주기위한 obj만을 선택하는 등의 경우 이외에는 쓰지 않는다.
	public bool process_pick_helper()
	{
		// isClick, isHelper, GameObject go_from, GameObject go_to, isFriend
		if( _lock_helper ) return false;
		// Tests only the helper layer, so a hit anywhere else returns false without touching
		// _e_sel_type or the selections.
		if( null == _main_camera ) return false;
		int _mask = ( 1 << _layer_helper );
		
		RaycastHit hit_info; 
		bool bresult = Physics.Raycast( _main_camera.ScreenPointToRay(Input.mousePosition), out hit_info, 10000.0f, _mask ); 
		if( bresult ) 
		{
			_v_hit 			= hit_info.point;
			_layer_hit		= hit_info.transform.gameObject.layer;
			
			if( check_help(hit_info.transform.gameObject))
			{
				Debug.Log ("process_pick ------------------check_help");
				qt_obj _qt_obj = hit_info.transform.gameObject.GetComponent<qt_obj>();
				if( null != _qt_obj)
				{
					_qt_obj.evt_click();
				}
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Same as process_pick_helper except it ignores _lock_helper and lets a dropped item disappear
	/// through the non-forced call.
	/// </summary>
	public bool process_pick_reward()
	{
		// isClick, isHelper, GameObject go_from, GameObject go_to, isFriend
		if( null == _main_camera ) return false;
		int _mask = ( 1 << _layer_helper );
		
		RaycastHit hit_info; 
		bool bresult = Physics.Raycast( _main_camera.ScreenPointToRay(Input.mousePosition), out hit_info, 10000.0f, _mask ); 
		if( bresult ) 
		{
			_v_hit 			= hit_info.point;
			_layer_hit		= hit_info.transform.gameObject.layer;
			
			if( check_help(hit_info.transform.gameObject))
			{
				Debug.Log ("process_pick ------------------check_help");
				qt_obj _qt_obj = hit_info.transform.gameObject.GetComponent<qt_obj>();
				if( null != _qt_obj)
				{
					_qt_obj.evt_click();
				}
				
				obj_drop_item item = hit_info.transform.gameObject.GetComponent<obj_drop_item>();
				if (null != item)
				{
					item.request_disappear();
				}
				
				return true;
			}
		}
		return false;
	}
	
	// hit the ray assigned to the position of parameter.
	public bool raycast_ground( Ray p_ray, ref Vector3 p_hit )
	{
		// Casts the caller's ray against the ground layer only. It returns false while orbiting,
		// and p_hit is written only on a hit.
		if( null == _main_camera ) return false;
		if ( _b_orbit ) return false;
		
		int _mask = ( 1 << _layer_ground );
		
		RaycastHit hit_info; 
		
		bool bresult = Physics.Raycast( p_ray, out hit_info, 10000.0f,_mask ); 
		if( bresult ) 
		{
			p_hit			= hit_info.point;
			int _layer		= hit_info.transform.gameObject.layer;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Decides from _layer_hit alone; the GameObject argument is not read.
	/// </summary>
	public bool check_char(GameObject p_hit)
	{
		if( _layer_hit == _layer_char || _layer_hit == _layer_enemy)
		{
			return true;
		}
		
		return false;
	}
	
	public bool check_help(GameObject p_hit)
	{
		if( _layer_hit != _layer_helper)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Decides from _layer_hit and logs every time the layer isn't the 2D UI layer.
	/// </summary>
	public bool check_ui()
	{
		if( _layer_hit != _layer_ui_2d)
		{
			Debug.Log ("hit not ui");
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Clears the press flags at once, so no drag continues. The lock value itself takes effect at
	/// the start of the next Update.
	/// </summary>
	public void set_lock_control( bool p_val )
	{
		// temp code for Lock UI bug
		_b_down				= false; 
		_b_rdown			= false;
		
		_request_lock_val	= p_val;
		_request_lock 		= true;
	}
	
	public bool is_lock()
	{
		return _lock;
	}
	
	/// <summary>
	/// Entering orbit deactivates the active team selection. Both directions hide the player marker
	/// object.
	/// </summary>
	public void set_orbit( bool p_val )
	{
		obj_control control = mgr_obj.singleton._ctl_self;
		if( p_val && null != control )
		{
			control.active_select_active_team(false);
		}
		
		_select_line._obj_player.SetActive(false);
		
		_b_orbit			= p_val;
	}
	
	/// <summary>
	/// Outside the siege, collection and avatar information panels the enemy is only recorded: no
	/// marker, no target, and _e_sel_type is unchanged.
	/// </summary>
	public void select_enemy( obj_container p_enemy)
	{
		 
		ui_panel_info panel_info = mgr_blackboard.singleton._save_pl_info;
		if( panel_info._e_type != ui_panel_info.e_type._siege &&
			panel_info._e_type != ui_panel_info.e_type._collection &&
			panel_info._e_type != ui_panel_info.e_type._avatar_information ) 
		{
			_con_selected_enemy		= p_enemy;
			return;
		}
		
		// A dead enemy is ignored and the previous enemy selection stays.
		if( p_enemy.is_dead() ) return;
		
		// clear
		if( null != _con_selected_enemy )
			_con_selected_enemy.active_sel_enemy( false );
		
		// new select
		_con_selected_enemy			= p_enemy;
		_con_selected_enemy.active_sel_enemy( true );
		
		// 設定目標
		if( _con_seleted != null )
		{
			_con_seleted.set_manual_target(_con_selected_enemy);
		}
		
		_e_sel_type	= e_sel_type._e_enemy;
	}
	
	public bool is_selectecd_char( obj_container p_con )
	{
		if( p_con == _con_seleted ) return true;
		
		return false;
	}

	/// <summary>
	/// Always records the player as selected and sets the type to friend. When not orbiting and in
	/// one of the three panels, it resets team marks, marks the player, and starts camera follow
	/// when enabled with no line shown. When orbiting, it shows team shadows and moves the marker
	/// to the player.
	/// </summary>
	public void select_player( obj_container p_player )
	{
		obj_control control = mgr_obj.singleton._ctl_self;
		_con_seleted					= p_player;
		if( !_b_orbit ) 
		{
			ui_panel_info panel_info = mgr_blackboard.singleton._save_pl_info;
			if( panel_info._e_type == ui_panel_info.e_type._siege ||
				panel_info._e_type == ui_panel_info.e_type._collection ||
				panel_info._e_type == ui_panel_info.e_type._avatar_information ) 
			{	
				
				if( null != control )
					control.rest_select_active_team();
				
				mgr_prologue.singleton.reset_select_tut_team();
				_con_seleted.active_sel_player( true );
				
				if( !_b_view_sel_line && _b_follow_cam && null != mgr_loader.singleton._dh_cam)
				{
					mgr_loader.singleton._dh_cam.set_follow(_con_seleted);
				}
				
			}
		}
		else
		{
			obj_control ctl = mgr_obj.singleton.get_self_control();
			if( null != ctl)
			{
				ctl.set_active_team_shadow(true);
			}
			
			if( mgr_gui.singleton._pl_visit_friend != null)
			{
				 mgr_gui.singleton._pl_visit_friend.set_team_shadow();
			}
			
			if(!_select_line._obj_player.activeSelf && !ctl._b_lobby_hero_move_start)
			{
				_select_line._obj_player.SetActive(true);
			}
			
			// The marker is raised by _sel_height only while the HUD is open.
			Transform t = _select_line._obj_player.transform;
			_v_temp = _con_seleted.get_pos();
			if( null != mgr_gui.singleton._pl_hud )
			_v_temp.y += _select_line._sel_height;	// 不知道為什麼會Sink到Ground...
			t.position = _v_temp;
		}
		
		if (mgr_prologue.singleton.is_Tutorial())
		{
			mgr_prologue.singleton._b_SelectChar = true;
		}
		
		_e_sel_type	= e_sel_type._e_friend;
		
	}
	
	/// <summary>
	/// Restores the main camera first, then stops camera follow, stops both selections' movement,
	/// clears the group and formations, resets the line, and switches the main light off.
	/// </summary>
	public void reset_selected()
	{
		return_main_camera();
		
		obj_control control = mgr_obj.singleton._ctl_self;
		
		_b_follow_cam			= false;
		if( null != _con_seleted )
		{
			_con_seleted.reset_move();
			_con_seleted			= null;
		} 
		if( null != _con_selected_enemy )
		{
			_con_selected_enemy.reset_move();
			_con_selected_enemy.active_sel_enemy( false );
			_con_selected_enemy		= null;
		}
		
		mgr_gui.singleton.request_release_select_all();
		_lst_sel_all.Clear();
		if( null != _pos_data )
			_pos_data.reset();
		if( null != _pos_data_leader )
			_pos_data_leader.reset();
		
		_b_first_select		= false;
		
		if( null != _select_line )
		{
			_select_line.reset_finish();
			_select_line.set_active(false);
		}
		
		singleton.set_main_light_active(false);
	}
	
	/// <summary>
	/// Does nothing when no dialog light is assigned; otherwise p_mask becomes its culling mask.
	/// </summary>
	public void set_active_dialog_light( bool p_val, int p_mask )
	{
		if( null != _light_dialog ) 
		{
			_light_dialog.gameObject.SetActive( p_val );
			_light_dialog.cullingMask		= p_mask;
		}
	}
	
	public int get_layer_mask_dialog()
	{
		int m = ( 1 << _layer_portrait_0 );
		
		return m;
	}
	/// <summary>
	/// One bit per portrait layer. Example: layers 20, 21 and 22 give 0x700000.
	/// </summary>
	public int get_layer_mask_base()
	{
		int m = ( 1 << _layer_portrait_0 )
			| ( 1 << _layer_portrait_1 )
			| ( 1 << _layer_portrait_2 );
		
		return m;
	}
	
	public void set_rotation_light_to_cam()
	{
		if( null == _tf_cam_main ) return;
	}
	
	/// <summary>
	/// Reports only the first touch. With no touch it returns false and outputs Vector3.zero.
	/// </summary>
	public bool get_touch_screen_position( out Vector3 p_position_in_screen_space )
	{
		bool b_touch = false;
		p_position_in_screen_space	= Vector3.zero;
		Vector3 v_touch_pos = Vector3.zero;
        if( Input.touchCount > 0 )
		{
			v_touch_pos		= Input.GetTouch( 0 ).position;
			b_touch			= true;
		}
        
        if( b_touch )
        {
			p_position_in_screen_space	= v_touch_pos;
        }

		return b_touch;
	}
	
	public void set_first_select( bool p_val )
	{
		_b_first_select		= p_val;
	}
	public bool is_first_select()
	{
		return _b_first_select;
	}

	/// <summary>
	/// Disables the old camera before the swap. The new camera's enabled state is left as is, and
	/// picks cast from it afterwards.
	/// </summary>
	public void change_main_camera( Camera p_cam)
	{
		_main_camera.enabled 		= false;
		_main_camera				= p_cam;
	}
	
	/// <summary>
	/// Takes the camera owned by the loader's dh_cam and enables it. Does nothing while the loader
	/// singleton is null.
	/// </summary>
	public void return_main_camera()
	{
		if( null != mgr_loader.singleton)
		{
			_main_camera 				= mgr_loader.singleton._dh_cam._camera;
			_main_camera.enabled 		= true;
		}
	}
	
	public Camera get_main_camera()
	{
		return _main_camera;
	}

	/// <summary>
	/// Mask for ground and wall only, for callers that test line of sight or placement.
	/// </summary>
	public int mask_for_wall()
	{
		int m = ( 1 << _layer_ground )
					|( 1 << _layer_wall );
		return m;
	}
	
	public void process_delay_select()
	{
		if( !_delay_select) return;
		
		_t_cur_delay_select += Time.deltaTime;
		// Example: with _t_delay_select 1, the flag clears on the first frame where the
		// accumulated time exceeds 1 s, and the timer restarts from 0.
		if( _t_cur_delay_select > _t_delay_select )
		{
			_t_cur_delay_select		= 0f;
			_delay_select			= false;
		}
	}
	
	/// <summary>
	/// Null is ignored. The same container added twice is stored twice and takes two formation
	/// slots.
	/// </summary>
	public void add_con_to_lst_select_all( obj_container p_con )
	{
		if( null == p_con) return;
		
		p_con.active_sel_all_mark( true );
		_lst_sel_all.Add( p_con );
	}
	
	/// <summary>
	/// Marks are turned off before the list is emptied, because clearing first would lose the
	/// references.
	/// </summary>
	public void clear_lst_select_all()
	{
		active_select_all_mark( false );
		
		_lst_sel_all.Clear();
	}
	
	public void active_select_all_mark( bool p_val )
	{
		for( int i=0; i < _lst_sel_all.Count; ++i )
		{
			obj_container _con = _lst_sel_all[i];
			if( null == _con )
			{
				continue;
			}
			
			_con.active_sel_all_mark( p_val );
		}
	}
	
	public bool is_delay_select()
	{
		return _delay_select;
	}
	
	// 조종중인 캐릭터가 다수가 아닌 경우를 체크
	public bool is_select_all()
	{
		if( _lst_sel_all.Count <= 0 ) return false;
		
		return true;
	}
	
	/// <summary>
	/// Expects a non-empty group, as checked by is_select_all. Example: first member at (0,0,0) and
	/// hit at (3,5,4) give the flattened facing (3,0,4), normalised to (0.6,0,0.8).
	/// </summary>
	public void request_move_select_all()
	{
		Debug.Log ("--------------> request_move_select_all()");
		// 바라보는 방향 
		Vector3 forward = _v_hit - _lst_sel_all[0].get_pos();
		forward.y = 0f;
		forward.Normalize();
		
		if( null != _pos_data )
			_pos_data.set_trans( _v_hit, Quaternion.LookRotation( forward ));
		
		// Member i uses slot i. Null or dead members are skipped without shifting the others'
		// slots. The group is released afterwards.
		for( int i=0; i < _lst_sel_all.Count; ++i )
		{
			obj_container _con = _lst_sel_all[i];
			if( null == _con || _con.is_dead() ) continue;
			
			if( null == _pos_data ) continue;
			Transform _t = _pos_data.get_trans_by_idx( i );
			if( null == _t ) continue;
			
			_con.set_move_target_pos( _t.position );
			_con.set_next_ai_state(StateID.ai_control_moving);
			_con.active_sel_all_mark( false );
		}
		
		mgr_gui.singleton.request_release_select_all();
		_lst_sel_all.Clear();
	}
	
	public void request_delay_select()
	{
		_delay_select 			= true;
		_t_cur_delay_select		= 0f;
	}
	
	/// <summary>
	/// While camera follow is on, re-anchors the leader formation to the selected character's
	/// position and rotation every frame.
	/// </summary>
	public void follow_leader_pos_data()
	{
		if(  !_b_follow_cam) return;
		if( null == _con_seleted || null == _pos_data_leader ) return;
		
		Transform _tf = _con_seleted.get_tf();
		_pos_data_leader.set_trans( _tf.position, _tf.rotation );
	}
	
	/// <summary>
	/// Dead characters, a missing formation or a missing slot leave the character's orders
	/// unchanged.
	/// </summary>
	public void request_follow_leader(obj_container p_con)
	{
		if( p_con.is_dead()) return;
		if( null == _pos_data_leader )	return;
		
		Transform _t 		= _pos_data_leader.get_trans_by_idx( p_con.get_ava_slot_index() );
		if( null == _t ) return;
		
		p_con.set_move_target_pos( _t.position );
		p_con.set_next_ai_state(StateID.ai_control_moving);
	}
	
	/// <summary>
	/// Returns 0 when there is no formation or slot. Example: slot at (0,0,5) and character at
	/// (0,0,2) give 3.
	/// </summary>
	public float calc_dist_pos_data_leader( obj_container p_con )
	{
		if( null == _pos_data_leader ) return 0f;
		
		Transform _t 		= _pos_data_leader.get_trans_by_idx( p_con.get_ava_slot_index() );
		if( null == _t ) return 0f;
		Transform _tp		= p_con.get_tf();
		
		Vector3 _v			= _t.position - _tp.position;
		float 	_f			= _v.magnitude;
		
		return _f;
	}
	
	// 攻城掠地が つづけられない場合に、下がって fast_return_main_siege() 되었을때.
	public void reset_siege_leader()
	{
		// Clears selection, group and formations like reset_selected but keeps the camera, light
		// and line. It then reselects the active team's first member, or resets team selection
		// when the team has none.
		if( null != _con_seleted )
		{
			_con_seleted.reset_move();
			_con_seleted = null;
		}
		
		if( null != _con_selected_enemy )
		{
			_con_selected_enemy.reset_move();
			_con_selected_enemy.active_sel_enemy( false );
			_con_selected_enemy = null;
		}
		
		mgr_gui.singleton.request_release_select_all();
		_lst_sel_all.Clear();
		
		if( null != _pos_data )
			_pos_data.reset();
		if( null != _pos_data_leader )
			_pos_data_leader.reset();
		
		// reselect leader
		obj_control control = mgr_obj.singleton.get_self_control();
		if( null != control && control.get_active_avatar_team() != null)
		{
			obj_container _con	= control.get_active_avatar_team().get_first_member();
			if( null == _con )
				control.rest_select_active_team();
			else 
				select_player(_con);
		}
	}
	
	/// <summary>
	/// Same classification as process_pick_drag but ignores _lock.
	/// </summary>
	public bool process_pick_drag_inter()
	{
		// isClick, isHelper, GameObject go_from, GameObject go_to, isFriend
		_con_sel_drag 	= null;
		_e_sel_type		= e_sel_type._e_none;
		
		if( null == _main_camera ) return false;
		
		int _mask = ( 1 << _layer_ground )
						|( 1 << _layer_char )
						|( 1 << _layer_helper )
						|( 1 << _layer_enemy )
						;
		
		RaycastHit hit_info; 
		bool bresult = Physics.Raycast( _main_camera.ScreenPointToRay(Input.mousePosition), out hit_info, 1000f, _mask ); 
		if( bresult ) 
		{
			_v_hit 			= hit_info.point;
			_layer_hit		= hit_info.transform.gameObject.layer;
			
			if( check_help(hit_info.transform.gameObject))
			{
				qt_obj _qt_obj = hit_info.transform.gameObject.GetComponent<qt_obj>();
				if( null != _qt_obj)
				{
					_qt_obj.evt_click();
				}
				
				_e_sel_type	= e_sel_type._e_helper;
				return true;
			}
			
			if( check_char(hit_info.transform.gameObject))
			{
				obj_container _con 		= hit_info.transform.gameObject.GetComponent<obj_container>();
				if( null != _con )  
				{
					_con_sel_drag = _con;
					if( _con.get_friend_ship() == e_friendship._e_friend)
						_e_sel_type	= e_sel_type._e_friend;
					
					else if( _con.get_friend_ship() == e_friendship._e_enemy)
						_e_sel_type	= e_sel_type._e_enemy;
				}
				return true;
			}
			
			_e_sel_type	= e_sel_type._e_ground;
			return true;
		}
		return false;
	}
	
	// 操作是否正在選擇 Enemy 自分 Char....
	public void process_pick_inter_drag()
	{
		GameObject 	go_from				= null;
		GameObject 	go_to				= null;
		bool		b_hostile			= false;
		bool		b_view_sel_line		= false;
		
		
		// Re-picks under the pointer. Dragging onto another friend or an enemy sets it as the
		// selection's manual target and finishes the line between them, hostile for enemies. Self,
		// ground and helper hits do nothing; a found target needs _con_seleted set.
		bool 	b_drag_building	= process_pick_drag_inter();
		if (_e_sel_type == e_sel_type._e_friend)
				{
					if (_con_seleted == _con_sel_drag)
					{
					}
					
					else if( _con_sel_drag != null)
					{
						b_view_sel_line				= true;
						go_from						= _con_seleted.gameObject;
						go_to						= _con_sel_drag.gameObject;
						b_hostile					= false;
						_con_seleted.set_manual_target(_con_sel_drag);
					}
				} 
				else if (_e_sel_type == e_sel_type._e_enemy)
				{
					if( _con_sel_drag != null)
					{
						b_view_sel_line				= true;
						go_from						= _con_seleted.gameObject;
						go_to						= _con_sel_drag.gameObject;
						b_hostile					= true;
						_con_seleted.set_manual_target(_con_sel_drag);
					}
				}
				
				
				if( b_view_sel_line )
				{
					if( go_from != null && go_to != null)
						_select_line.request_finish(go_from, go_to, b_hostile);
				}
	}
	

	
	
	/// <summary>
	/// Ignored when no effect camera is assigned.
	/// </summary>
	public void set_main_eff_cam(bool p_val)
	{
		if (_camera_main_effect != null)
			_camera_main_effect.enabled = p_val;
	}
}
