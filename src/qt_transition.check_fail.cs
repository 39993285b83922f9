/*
 * Decides whether a quest transition's fail conditions are met by walking the _fail_condi array of
 * qt_condi entries, and fires each entry's one-time side effect along the way: spawning, camera
 * moves, UI panels, time scale, scene and sound changes. Each entry keeps its own progress in
 * _start, _complete, _time and _count, and these carry over between calls. That makes the method a
 * small state machine that is polled again and again: the first visit acts and sets _start, later
 * visits wait for _complete, and then check_rule_sub is asked. The first entry whose rule passes
 * and whose _block is not 1 makes the method return true; otherwise it returns false. Timers
 * advance by Time.deltaTime on each call, and the scratch lists _lst_temp, _lst_req_temp,
 * _lst_add_buff_con and _lst_enemy_package are members of this partial class that other code
 * shares.
 */
using UnityEngine;

public partial class qt_transition : MonoBehaviour 
{

	/// <summary>
	/// Returns true as soon as one entry is satisfied and not blocked. Entries before it in the
	/// array have already run their side effects in this same call, while later entries are not
	/// touched until a later call. An entry that completes quickly and sits early in the array
	/// therefore stops the walk before the entries behind it in that call.
	/// </summary>
	public bool check_fail( ) 
	{
		// While the input manager's _prod_skill_lock is set, nothing runs at all: no entry starts,
		// no timer accumulates and nothing spawns, so delays and spawn intervals are effectively
		// paused for those calls.
		if ( mgr_input.singleton._prod_skill_lock ) 
		{
			return false;
		}

		// An empty condition array means this transition has no fail path and always reports
		// false.
		int cnt = _fail_condi.Length;
		if ( 0 == cnt ) 
		{
			return false;
		}
			
		// Entries are visited in array order on every call; continue moves on to the next entry,
		// and only a return ends the walk early.
		for ( int i=0; i<cnt; ++i ) 
		{
			// The branch below is chosen by dt._type. A type with no matching branch, or with one
			// of the empty comment-only branches, does nothing and can never end the transition.
			qt_condi dt = _fail_condi[i];
		
			// Hunt entries either compare a kill count against _limit_count or test an all-dead or
			// collapse state. check_my_team marks the second kind, and check_boss then holds
			// whether that state was reached.
			if ( e_qt_condi._e_hunt == dt._type ) 
			{
				// cnt_hunt stays 0 for sub-types that set no count, so an entry with check_my_team
				// false and no count passes the count test only when _limit_count is 0 or less.
				int cnt_hunt = 0;
				bool check_my_team = false;
				bool check_boss = false;
				// Kill-count mode reads the running totals _cnt_enemy or _cnt_friend according to
				// the entry's friendship; any other friendship value leaves the count at 0.
				if ( e_sub_hunt._e_kill_count == dt._type_hunt ) 
				{
					if ( e_friendship._e_enemy == dt._e_friendship ) 
					{
						cnt_hunt = _cnt_enemy;
					} 
					else if ( e_friendship._e_friend == dt._e_friendship ) 
					{
						cnt_hunt = _cnt_friend;
					}
				}
				else if ( e_sub_hunt._e_kill_target == dt._type_hunt ) 
				{
					perform_result rt = get_perform_result( dt._type, dt._code );
					// 무조건 활성화
					if ( 0 >= dt._limit_count ) 
					{
						// A kill-target entry with a _limit_count of 0 or less returns true at
						// once. This happens before the perform-result null check, the rule check
						// and the _block test, so even a blocked entry of this kind ends the
						// transition.
						return true;
					}

					// No recorded perform result for this type and code counts as no progress yet,
					// so the entry waits for a later call.
					if ( null == rt ) 
					{
						continue;
					}

					// Kill-target progress is the recorded count for the target code, compared
					// below against _limit_count.
					cnt_hunt = rt._count;
				}
				else if ( e_sub_hunt._e_my_team == dt._type_hunt ) 
				{
					// My-team mode succeeds when the player's active avatar team reports all of
					// its members dead; a missing self control or team leaves check_boss false and
					// the entry waits.
					check_my_team = true;
					obj_control con_s = mgr_obj.singleton.get_self_control();
					if ( null != con_s ) 
					{
						obj_avatar_team myt = con_s.get_active_avatar_team();
						if ( null != myt && myt.is_dead_all() ) 
						{
							check_boss = true;
						}
					}
				}
				else if ( e_sub_hunt._e_enemy_all == dt._type_hunt )
				{
					// When the quest manager holds a crusader enemy team, that team alone decides;
					// the general all-enemies-dead check is used only when there is no such team.
					check_my_team = true;
					if ( null != mgr_quest.singleton._team_enemy_crusader ) 
					{
						if ( mgr_quest.singleton._team_enemy_crusader.is_dead_all() )
						{
							check_boss = true;
						}
					}
					else if ( mgr_quest.singleton.is_dead_all_enemy() ) 
					{
						check_boss = true;
					}
				}
				else if ( e_sub_hunt._e_siege == dt._type_hunt )
				{
					// Siege mode needs every resource index in _lst_res to be collapsed in the
					// current scene. check_boss starts true and the first standing resource clears
					// it, so an empty _lst_res counts as met as soon as a scene database exists.
					check_my_team = true;

					if ( null != mgr_loader.singleton ) 
					{
						db_scene curr_db = mgr_loader.singleton._db_scene;
						if ( null != curr_db ) 
						{
							check_boss = true;
							foreach ( int rk in dt._lst_res ) 
							{
								if ( !curr_db.is_collapse_siege( rk ) ) 
								{
									check_boss = false;
									break;
								}
							}
						}
					}
				}
				else if ( e_sub_hunt._e_siege_my_team == dt._type_hunt ) 
				{
					// Siege-my-team mode relies entirely on the self control's own all-dead check
					// for its siege team; with no self control, check_boss stays false.
					check_my_team = true;

					obj_control con_self = mgr_obj.singleton.get_self_control();
					if ( null != con_self ) 
					{
						check_boss = true;
						if ( !con_self.is_dead_all_siege_team() ) 
						{
							check_boss = false;
						}
					}
				}
						
				// All-dead modes ignore the count. Count modes wait until cnt_hunt reaches
				// _limit_count: with a limit of 5, 4 kills continue, while 5 or 6 kills go on to
				// the rule check.
				if ( check_my_team ) 
				{
					if ( !check_boss ) 
					{
						continue;
					}
				}
				else if ( dt._limit_count > cnt_hunt ) 
				{
					continue;
				}
				
				// The hunt branch checks the rule first and tests _block only after it passes, but
				// the outcome matches the other branches: a blocked entry does not return true
				// from here.
				bool check_rule = check_rule_sub( dt );
				if ( check_rule ) 
				{
					if ( 1 == dt._block ) 
					{
						continue;
					}
						
					Debug.Log( string.Format( " e_qt_condi._e_hunt complete", 0 ) );
					return true;
				}
			}
			else if ( e_qt_condi._e_ui_tutorial == dt._type ) 
				{
					// Tutorial-step entries repeat this panel lookup on every call until _complete
					// becomes true. base_ui holds whatever get_ui_pl returns for the panel type
					// tied to the step, and a null result is treated as the panel not being
					// available.
					if ( !dt._complete ) 
					{
						ui_panel_base base_ui = null;
						bool active_now = false;
						if ( e_qt_tutorial._e_pl_tut_none == dt._e_qt_tut ) 
						{
							// A step of type none has nothing to point at, so it is marked started
							// and complete and skipped for this call; it reaches the rule check on
							// the next call.
							dt._start = true;
							dt._complete = true;
							continue;
						}
						else if ( e_qt_tutorial._e_pl_tut_skill_slot == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_hud_top_left.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_lobby_shop == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_bottom_right.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_gacha == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_shop_hero.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_gacha_back == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_gacha_result_close == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_shop_result.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_gacha_premium == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_gacha_normal == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_shop_back == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_gacha_buy == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_socket_buy_popup.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_gacha_buy_back == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_gacha_result.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_admin == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_top_right.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_info == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_own_avatar.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_growup_select == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_avatar_growup_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_growup_start == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_avatar_growup_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_growup_success == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_avatar_growup_success.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_growup_back == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_avatar_growup_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_enchant_success == dt._e_qt_tut) 
						{
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_select_party == dt._e_qt_tut) 
						{
							log_reporter.ReportError( "deprecated" );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_add_party == dt._e_qt_tut) 
						{
							log_reporter.ReportError( "deprecated" );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_back == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_own_avatar.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_dungeon == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_bottom_left.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_dungeon_friends == dt._e_qt_tut) 
						{
						}
						else if ( e_qt_tutorial._e_pl_tut_dungeon_result == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_result.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_item_admin == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_top_right.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_item_info == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_own_item.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_item_equip == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_own_item_detail.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_item_equip_select == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_equip_by_item.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_item_back == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_own_item.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_team_admin == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_top_right.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_team_back == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_team_recommend_party == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_team_save_party == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_team_hero_select == dt._e_qt_tut) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_team_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_shop_drag == dt._e_qt_tut ) 
						{
							if ( null != mgr_gui.singleton._pl_shop ) 
							{
								// The shop drag step has no panel target. It completes once the
								// shop panel reports the drag finished; until then on_tut_drag is
								// called again on each call while the shop panel exists.
								if ( mgr_gui.singleton._pl_shop.is_tut_dragfinish() ) 
								{
									dt._start = true;
									dt._complete = true;
									continue;
								}
								mgr_gui.singleton._pl_shop.on_tut_drag();
							}
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_info_back == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_avatar_information_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_user_levelup_back == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_user_levelup.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_dungeon_select_back == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_dungeon_select == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_world_map_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_dungeon_back == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_dungeon_list == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_local_map.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_dungeon_info_ready == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_dungeon_ready.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_dungeon_make_party == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_dungeon_ready_start == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_dungeon_ready_friend == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_team_new.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_episode_select_back == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_episode_select == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_episode_map.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_episode_group_popup == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_episode_popup.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_lobby_menu == dt._e_qt_tut ) 
						{
							// The lobby-menu step hides the lobby main view when _code is 0 and
							// shows it for any other code, then completes at once. base_ui stays
							// null, so the code below finishes any open tutorial overlay.
							if ( 0 == dt._code ) 
							{
								mgr_gui.singleton.active_lobby_main( false );
							} 
							else 
							{
								mgr_gui.singleton.active_lobby_main( true );
							}
							dt._start = true;
							dt._complete = true;
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_admin_back == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_hero_skill == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_hero_skill_levelup == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_hero_enchant_rune == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_hero_growup == dt._e_qt_tut 
								|| e_qt_tutorial._e_pl_tut_hero_enchant == dt._e_qt_tut 
								|| e_qt_tutorial._e_hero_select == dt._e_qt_tut ) 
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_avatar_info.type_name() );
						}
						else if ( e_qt_tutorial._e_pl_tut_hero_enchant_rune_equip == dt._e_qt_tut )
						{
							base_ui = mgr_gui.singleton.get_ui_pl( ui_panel_combine_item.type_name() );
						}

						// Steps that map to no panel, including the two that only report an error
						// and the two with empty branches, leave base_ui null and close the
						// tutorial overlay instead of pointing it somewhere.
						if ( null != base_ui ) 
						{
							active_now = true;
						}

						// Only one tutorial overlay is used. An existing one is retargeted;
						// otherwise request_tuto_ui creates one, and both paths hand the same
						// panel and entry to set_info.
						ui_panel_tuto_index base_tut_ui = (ui_panel_tuto_index)mgr_gui.singleton.get_ui_pl( ui_panel_tuto_index.type_name() );
						if ( active_now ) 
						{
							if ( null != base_tut_ui ) 
							{
								base_tut_ui.set_info( base_ui, dt ); // 값을 설정해 준다.
							} 
							else 
							{
								base_tut_ui = mgr_gui.singleton.request_tuto_ui();
								base_tut_ui.set_info( base_ui, dt );
							}
						} 
						else 
						{
							// With no target panel the existing overlay is asked to finish; when
							// none exists there is nothing to close.
							if ( null != base_tut_ui ) 
							{
								base_tut_ui.request_finish();
							}
						}	
					}

					// For steps other than none, the finished shop drag and the lobby menu, this
					// branch never sets _complete. Such an entry stays on the lookup path until
					// _complete is changed from outside this method.
					if ( !dt._complete ) 
					{
						continue;
					}
					
					// Here the rule is evaluated before the _block test, so check_rule_sub runs
					// even for blocked entries; only the return is held back.
					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}
						
					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_act_tutorial == dt._type ) 
				{
					// Tutorial actions run once. The selection checks below continue without
					// setting _start, so they are polled on every call until the prologue manager
					// reports the player's action, and only then is the entry marked started and
					// complete.
					if ( !dt._start ) 
					{
						if ( e_qt_act_tutorial._e_tut_act_start == dt._e_qt_tut_action ) 
						{
							mgr_prologue.singleton.set_Tutorial( true );
						}
						else if ( e_qt_act_tutorial._e_tut_act_end == dt._e_qt_tut_action ) 
						{
							mgr_prologue.singleton.set_Tutorial( false );
						}
						else if ( e_qt_act_tutorial._e_tut_act_selectchar == dt._e_qt_tut_action ) 
						{
							if ( !mgr_prologue.singleton.is_selectChar() ) 
							{
								continue;
							}
						}
						else if ( e_qt_act_tutorial._e_tut_act_selectdragtchar == dt._e_qt_tut_action ) 
						{
							if ( !mgr_prologue.singleton.is_selectDragChar() ) 
							{
								continue;
							}
						}
						else if ( e_qt_act_tutorial._e_tut_act_selectclicktchar == dt._e_qt_tut_action ) 
						{
							if ( !mgr_prologue.singleton.is_selectClickChar() ) 
							{
								continue;
							}
						}
						else if ( e_qt_act_tutorial._e_tut_act_clickskill == dt._e_qt_tut_action ) 
						{
							if ( !mgr_prologue.singleton.is_clickSkill() ) 
							{
								continue;
							}
						}
						else if ( e_qt_act_tutorial._e_tut_act_dead_npc == dt._e_qt_tut_action ) 
						{
							// dead_npc passes the entry's code and friendship to the prologue
							// manager; use_skill passes the code alone.
							mgr_prologue.singleton.set_dead_npc( dt._code, dt._e_friendship );
						}
						else if ( e_qt_act_tutorial._e_tut_act_use_skill == dt._e_qt_tut_action ) 
						{
							mgr_prologue.singleton.use_skill( dt._code );
						}
						else if ( e_qt_act_tutorial._e_tut_act_notdead_friend == dt._e_qt_tut_action ) 
						{
							// Any _code of 1 or more turns the not-dead-friend flag on; 0 or a
							// negative value turns it off.
							if ( 1 <= dt._code ) 
							{
								mgr_prologue.singleton._b_is_notdead_friend = true;
							} 
							else 
							{
								mgr_prologue.singleton._b_is_notdead_friend = false;
							}
						}
						else if ( e_qt_act_tutorial._e_tut_act_shake_camera == dt._e_qt_tut_action ) 
						{
							if ( null != mgr_loader.singleton._dh_cam ) 
							{
								// The shake uses the camera's own _v_amount, with _time passed as
								// the second argument.
								mgr_loader.singleton._dh_cam.request_shake( mgr_loader.singleton._dh_cam._v_amount, dt._time );
							}
						}
						else if ( e_qt_act_tutorial._e_tut_act_pause_battle == dt._e_qt_tut_action ) 
						{
							// pause_battle reads _time as a switch, not a duration: a positive
							// value unlocks input and resumes time at 1.0, while 0 or less locks
							// input and freezes time at 0.
							if ( 0 < dt._time ) 
							{
								if ( null != mgr_input.singleton ) 
								{
									mgr_input.singleton.set_lock_control( false );
								}
								Time.timeScale = 1.0f;
							}
							else 
							{
								if ( null != mgr_input.singleton ) 
								{
									mgr_input.singleton.set_lock_control( true );
								}
								Time.timeScale = 0.0f;
							}
						}
						// Reached once the action has run or its polled condition has held. The
						// entry completes in this same call, but its rule is checked only on the
						// next call, in the else branch.
						Debug.Log( "qt transition fail : act_tutorial : " + dt._e_qt_tut_action );
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}
					
						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}
						
						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_delete_avatar == dt._type ) 
				{
					// Avatar deletion runs once by sub-type: all avatars, only enemies or only
					// friends. An unmatched sub-type still marks the entry complete without
					// removing anything.
					if ( !dt._start ) 
					{
						if ( e_sub_del._e_all == dt._type_delete ) 
						{
							mgr_quest.singleton.clear_all_avatar();
						}
						else if ( e_sub_del._e_enemy == dt._type_delete ) 
						{
							mgr_quest.singleton.remove_char_by_friendship( e_friendship._e_enemy );
						} 
						else if ( e_sub_del._e_friend == dt._type_delete ) 
						{
							mgr_quest.singleton.remove_char_by_friendship( e_friendship._e_friend );
						}
						dt._complete = true;
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}
					
						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}
						
						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_dead == dt._type ) 
				{
					// 캐릭터 죽이기
				}
				else if ( e_qt_condi._e_collect == dt._type ) 
				{
					// 아이템 줍기
				}
				else if ( e_qt_condi._e_gaurd == dt._type ) 
				{
					// 보호
				}
				else if ( e_qt_condi._e_talk == dt._type ) 
				{
					// 대화
				}	
				else if ( e_qt_condi._e_region == dt._type ) 
				{
					// 영역 진입
				}
				else if ( e_qt_condi._e_npc_move == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// The NPC move is requested once, with dt.qt_query_arrive passed as the
						// arrival query. This method sets only _start for this type, so the entry
						// waits on a later change to _complete.
						mgr_quest.singleton.request_move( 
							dt._tf_group
							, dt._e_friendship
							, dt.qt_query_arrive );

						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_create == dt._type ) 
				{
					// f_cnt_limit marks spawning as finished. It becomes true once _count has
					// reached _limit_count, for example a limit of 3 after 3 spawns.
					bool f_cnt_limit = false;
					if ( dt._count >= dt._limit_count ) 
					{
						f_cnt_limit = true;
					} 
					else if ( 0 < dt._keep_count ) 
					{
						// 몬스터가 살아만있으면 무조건 추가생성
						int cnt_act = 0;
						if ( dt._keep_count <= cnt_act ) 
						{
							f_cnt_limit = true;
						} 
						else 
						{
							f_cnt_limit = false;
						}
					}
					
					if ( !f_cnt_limit ) 
					{
						// The interval timer runs only while more spawns are due, so it does not
						// count once spawning has finished.
						dt._time += Time.deltaTime;
					}
					
					// A spawn happens when the accumulated time exceeds _interval_time. The timer
					// resets to 0 rather than keeping the overshoot: with an interval of 1.0 and
					// steady 0.3-second calls, spawns land at 1.2, 2.4 and 3.6 seconds.
					if ( !f_cnt_limit && dt._time > dt._interval_time ) 
					{
						dt._time = 0;
						if ( !dt._rnd ) 
						{
							create_npc( dt );
						} 
						else 
						{
							create_npc_rnd_pos( dt );
						}
						// _count counts the spawn requests issued, whether at fixed or random
						// positions, and is what the limit test above compares.
						++dt._count;
					}
					
					// While spawns are still pending, the entry cannot end the transition.
					if ( !f_cnt_limit ) 
					{
						continue;
					}

					if ( 1 == dt._block ) 
					{
						continue;
					}
						
					// A finished create entry returns true without consulting check_rule_sub,
					// unlike the other branches; only _block can hold it back.
					return true;
				}
				else if ( e_qt_condi._e_complete_create == dt._type ) 
				{
					bool f_cnt = false;
					// Setup runs once, and only when the entry is not marked for external input.
					// With _external_input set, the block is skipped on every call and _start is
					// never set here, so spawning uses the stored _res_idx and resource list.
					if ( !dt._external_input && !dt._start ) 
					{
						if ( e_quest_form_type._none != dt._form ) 
						{
							int res_idx = dt._res_idx;
							int tran_idx = dt._tf_group;
							info_quest_form qt_form =  _owner.get_form();
							if ( null != qt_form ) 
							{
								// get_value_enemy_pos may rewrite both the resource index and the
								// transform group through its ref arguments. They are copied to
								// the entry only when it returns a value of 0 or more; otherwise
								// the originals stay and a message is logged.
								int cnt_form = qt_form.get_value_enemy_pos( dt._form, ref res_idx, ref tran_idx );
								if ( cnt_form > -1 ) 
								{
									dt._res_idx = res_idx;
									dt._tf_group = tran_idx;
								} 
								else 
								{
									Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, res_idx ) );
								}
							} 
							else 
							{
								Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
							}
						}

						// 확률테이블 처리
						bool package = table_enemy.singleton.calc_package_prob( dt._res_idx, ref _lst_enemy_package );
						// calc_package_prob fills the shared _lst_enemy_package. False means there
						// is no probability table, and the entry is then treated as fully spawned
						// and loaded, so it skips straight to the completion checks.
						if ( !package ) 
						{
							// 확률 테이블이 없을 경우
							dt._count = dt._limit_count;
							dt._is_loaded_all = true;
						}
						else 
						{
							// Chosen package enemies fill slots from 0 upward through set_res_lst,
							// capped at _limit_count: with a limit of 2 and three picks, slots 0
							// and 1 are set and the third is dropped.
							int cnt_pk = 0;
							foreach ( info_enemy_package it in _lst_enemy_package ) 
							{
								if ( cnt_pk < dt._limit_count ) 
								{
									dt.set_res_lst( cnt_pk, it.info_enemy_id );
								}
								++cnt_pk;
							}
						}
						dt._start = true;
					}
						
					// Spawning below works the same way as in the create branch: one spawn per
					// elapsed _interval_time until _count reaches _limit_count.
					if ( dt._count >= dt._limit_count ) 
					{
						f_cnt = true;
					} 
						
					if ( !f_cnt ) 
					{
						dt._time += Time.deltaTime;
					}
					
					if ( !f_cnt && dt._time > dt._interval_time ) 
					{
						dt._time = 0;
						if ( !dt._rnd ) 
						{
							create_npc( dt );
						} 
						else 
						{
							create_npc_rnd_pos( dt );
						}
						++dt._count;
					}
					
					if ( !f_cnt ) 
					{
						continue;
					}
					
					// Having issued every spawn is not enough; the entry also waits until
					// dt.is_loaded_all() reports true.
					if ( !dt.is_loaded_all() ) 
					{
						continue;
					}

					// The friend team is built into _lst_comp_con only once. Clearing the flag
					// stops a rebuild on later calls, even when there was no self control to build
					// it with.
					if ( dt._build_active_team ) 
					{
						obj_control con = mgr_obj.singleton.get_self_control();
						if ( null != con ) 
						{
							con.build_friend_team( ref dt._lst_comp_con );
						}
						dt._build_active_team = false;
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_check_npc == dt._type ) 
				{
					// 생성 완료 확인
				}
				else if ( e_qt_condi._e_trigger == dt._type ) 
				{
					// The trigger's transform group may be replaced by the quest form's value; a
					// negative form value keeps the stored group and logs a message.
					if ( !dt._start ) 
					{
						int tf_indx = dt._tf_group;
						if ( e_quest_form_type._none != dt._form ) 
						{
							info_quest_form qt_form =  _owner.get_form();
							if ( null != qt_form ) 
							{
								tf_indx = qt_form.get_value( dt._form );
								if ( tf_indx > -1 ) 
								{
									dt._tf_group = tf_indx;
								} 
								else 
								{
									Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, tf_indx ) );
								}
							} 
							else 
							{
								Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
							}
						}

						// Trigger creation reads the first element of _lst_tf_index, so that list
						// needs at least one entry. The trigger keeps the entry and its
						// query_enter callback, and this method sets no _complete for this type.
						qt_trigger trig = mgr_quest.singleton.create_qt_trigger( dt._res_idx, dt._tf_group, dt._lst_tf_index[0] );
						if ( null != trig ) 
						{
							trig._condi = dt;
							trig._query = dt.query_enter;
						}
						
						dt._start = true;
						if ( null != trig ) 
						{
							// The created trigger's game object is passed to add_delete; _start is
							// set even when creation returned null.
							add_delete( trig.gameObject );
						}
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}
					
						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}
						
						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_portal == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Portals are built like triggers but without the quest-form lookup, so
						// the stored _tf_group is always used.
						qt_trigger portal = mgr_quest.singleton.create_qt_trigger( dt._res_idx, dt._tf_group, dt._lst_tf_index[0] );
						if ( null != portal ) 
						{
							portal._condi = dt;
							portal._query = dt.query_enter;
						}
						
						dt._start = true;
						if ( null != portal ) 
						{
							add_delete( portal.gameObject );
						}
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}
					
						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}
						
						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_dialog == dt._type ) 
				{
					// A dialog id from the quest form replaces _res_idx only when it is 0 or
					// greater.
					if ( !dt._start ) 
					{
						int dgs_id = -1;
						if ( e_quest_form_type._none != dt._form ) 
						{
							info_quest_form qt_form =  _owner.get_form();
							if ( null != qt_form ) 
							{
								dgs_id = qt_form.get_value( dt._form );
								if ( dgs_id > -1 ) 
								{
									dt._res_idx = dgs_id;
								} 
								else 
								{
									Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, dgs_id ) );
								}
							} 
							else 
							{
								Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
							}
						}

						// The dialog is requested only when a load callback is set. _start is set
						// either way, and this method leaves _complete to other code.
						if ( null != _cb_dgs_load ) 
						{
							mgr_dgs.singleton.request_dgs( dt._res_idx, _cb_dgs_load, dt );
						}

						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_interface == dt._type ) 
				{
					// Interface entries show or hide one GUI element once. For most kinds a
					// positive _delete hides the element and 0 or less shows it.
					if ( !dt._start ) 
					{
						bool wait_dgs_qt = false;
						// The skill slot is shown for the input manager's selected character; with
						// no character selected, nothing is requested.
						if ( e_qt_interface._e_pl_skill_slot == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_skill_slot();
							} 
							else 
							{
								if ( null != mgr_input.singleton._con_seleted ) 
								{
									mgr_gui.singleton.request_skill_slot( mgr_input.singleton._con_seleted );
								}
							}
						}
						else if ( e_qt_interface._e_pl_bottom_left == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_hud_bottom_left();
							} 
							else 
							{
								mgr_gui.singleton.request_hud_bottom_left();
							}
						}
						else if ( e_qt_interface._e_pl_main == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_lobby_main();
							} 
							else 
							{
								mgr_gui.singleton.request_lobby_main();
							}
						}
						else if ( e_qt_interface._e_pl_current == dt._e_qt_interface ) 
						{
							// For the current panel only hiding exists: a positive _delete
							// finishes it, and any other value does nothing.
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.request_finish_current_panel();
							} 
							else 
							{
							}
						}
						else if ( e_qt_interface._e_pl_hud == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_hud();
							} 
							else 
							{
								mgr_gui.singleton.request_hud();
							}
						}
						else if ( e_qt_interface._e_pl_tut_hud_char == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_tut_hud_char();
							} 
							else 
							{
								mgr_gui.singleton.request_tut_hud_char();
								Debug.Log( "qt trs fail : " + dt._e_qt_interface );
							}
						}
						else if ( e_qt_interface._e_pl_tut_move_char == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_tut_move_char();
							} 
							else 
							{
								mgr_gui.singleton.request_tut_move_char();
							}
						}
						else if ( e_qt_interface._e_pl_tut_notice == dt._e_qt_interface ) 
						{
							// The notice gets _res_idx and _time when shown; hiding takes no
							// arguments.
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_tut_notice();
							} 
							else 
							{
								mgr_gui.singleton.request_tut_notice( dt._res_idx, dt._time );
							}
						}
						else if ( e_qt_interface._e_pl_tut_arrow == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_tut_arrow( dt._code );
							} 
							else 
							{
								mgr_gui.singleton.request_tut_arrow( dt._code );
							}
						}
						else if ( e_qt_interface._e_pl_tut_click == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_tut_click();
							} 
							else 
							{
								// The click helper is always requested, but it is pointed at the
								// skill slot panel only when the entry's tutorial step is the
								// skill slot step and that panel exists.
								ui_panel_tut_click ut_c = mgr_gui.singleton.request_tut_click();
								if ( e_qt_tutorial._e_pl_tut_skill_slot == dt._e_qt_tut && null != mgr_gui.singleton._pl_skill_slot ) 
								{
									ui_panel_base base_ui = mgr_gui.singleton._pl_skill_slot;
									ut_c.set_info( base_ui, dt );
								}
							}
						}
						else if ( e_qt_interface._e_pl_battle_msg == dt._e_qt_interface ) 
						{
							// Battle messages finish through callback_interface, so wait_dgs_qt
							// keeps _complete false below instead of completing at once.
							mgr_gui.singleton.request_battle_msg( dt._code, dt.callback_interface );
							wait_dgs_qt = true;
						}
						else if ( e_qt_interface._e_pl_block_ui == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.disappear_pl_block_ui();
							} 
							else 
							{
								mgr_gui.singleton.request_pl_block_ui();
							}
						}
						else if ( e_qt_interface._e_pl_fade == dt._e_qt_interface ) 
						{
							// The fade reverses the usual sense: _delete of 0 or less fades in and
							// a positive value fades out, each over _time with no callback.
							if ( 0 >= dt._delete ) 
							{
								mgr_gui.singleton.request_fade_in( null, dt._time );
							} 
							else 
							{
								mgr_gui.singleton.request_fade_out( null, dt._time );
							}
						}
						else if ( e_qt_interface._e_pl_view_hud == dt._e_qt_interface ) 
						{
							if ( 0 < dt._delete ) 
							{
								mgr_gui.singleton.active_hud_for_pd( false );
							} 
							else 
							{
								mgr_gui.singleton.active_hud_for_pd( true );
							}
						}

						// Every other interface kind, including unmatched ones, completes at once;
						// the rule check still waits for the next call.
						if ( !wait_dgs_qt ) 
						{
							dt._complete = true;
						}

						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}
						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_load_scene == dt._type ) 
				{
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							// The scene load is requested once with dt.query_scene. The form type
							// _load_scene takes the scene from the quest form, and any other form
							// type uses _res_idx directly; this method does not set _complete.
							if ( e_quest_form_type._load_scene == dt._form ) 
							{
								info_quest_form qt_form =  _owner.get_form();
								if ( null != qt_form ) 
								{
									mgr_loader.singleton.request_next_scene( qt_form.load_scene, dt.query_scene );
								} 
								else 
								{
									Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
								}
							} 
							else 
							{
								mgr_loader.singleton.request_next_scene( dt._res_idx, dt.query_scene );
							}
						}

						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_player_pos == dt._type ) 
				{
					// Placement first resets the active team's transforms, then assigns start
					// points from the scene database.
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							db_scene curr_db = mgr_loader.singleton._db_scene;
							if ( null != curr_db ) 
							{
								obj_control con = mgr_obj.singleton.get_self_control();
								if ( null != con ) 
								{
									con.set_active_team_init_transform();
								}
								
								// tr_idx stays local: a form value of 0 or more replaces it for
								// this placement only, while dt._tf_group keeps its stored value.
								int tr_idx = dt._tf_group;
								if ( e_quest_form_type._none != dt._form ) 
								{
									info_quest_form qt_form =  _owner.get_form();
									if ( null != qt_form ) 
									{
										int idx = qt_form.get_value( dt._form );
										if ( idx > -1 ) 
										{
											tr_idx = idx;
										} 
										else 
										{
											Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, idx ) );
										}
									} 
									else 
									{
										Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
									}
								}
								// Five team slots, 0 to 4, are placed from get_team_pos(tr_idx,
								// j); the position is fetched even when there is no self control
								// to apply it to.
								for ( int j=0; j<5; ++j ) 
								{
									Transform trg_start = curr_db.get_team_pos( tr_idx, j );

									if ( null != con ) 
									{
										con.set_tf_active_team( tr_idx, j, trg_start );
									}
								}
							}
						}
						
						// Completion is set even when the loader or scene database was missing and
						// nothing was moved.
						dt._start = true;
						dt._complete = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_player_active == dt._type ) 
				{
					// The active team is enabled or disabled from _boolean only when the loader
					// singleton exists; the entry completes either way.
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							obj_control con = mgr_obj.singleton.get_self_control();
							if ( null != con ) 
							{
								con.set_eanble_active_team( dt._boolean );
							}
						}
						
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_player_state_ai == dt._type ) 
				{
					// The player's AI state is switched to dt._state once. Like the other one-shot
					// actions, the entry completes at once and its rule is checked on the next
					// call.
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							obj_control con = mgr_obj.singleton.get_self_control();
							if ( null != con ) 
							{
								con.change_state_ai( dt._state );
							}
						}
						
						dt._start = true;
						dt._complete = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_player_move_path == dt._type ) 
				{
					// Path moves send each of the five slots toward its start point with
					// dt.qt_query_arrive, and this method leaves _complete unset for this type.
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							db_scene curr_db = mgr_loader.singleton._db_scene;
							obj_control con = mgr_obj.singleton.get_self_control();
							if ( null != curr_db ) 
							{
								int tr_idx = dt._tf_group;
								if ( e_quest_form_type._none != dt._form ) 
								{
									info_quest_form qt_form =  _owner.get_form();
									if ( null != qt_form ) 
									{
										// Unlike player_pos, a valid form value is written back
										// into dt._tf_group, and the loop below reads the group
										// from the entry.
										tr_idx = qt_form.get_value( dt._form );
										if ( tr_idx > -1 ) 
										{
											dt._tf_group = tr_idx;
										} 
										else 
										{
											Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, tr_idx ) );
										}
									} 
									else 
									{
										Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
									}
								}
								for ( int j=0; j<5; ++j ) 
								{
									Transform trg_start = curr_db.get_team_pos( dt._tf_group, j );

									if ( null != con ) 
									{
										con.request_move_dt_by_path( j
																			, null, dt.qt_query_arrive
																			, trg_start );
									}
								}

								if ( null != con ) 
								{
									// The moving team is switched to the layer named
									// layer_movable; Unity's NameToLayer returns -1 for a layer
									// name that is not defined.
									int lyr = LayerMask.NameToLayer( "layer_movable" );
									con.request_change_layer_active_team( lyr ); 
								}
							}
						}
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_change_state_ai == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Friend mode switches both the player's own characters and quest friends;
						// enemy mode switches enemies only. Any other friendship value sets only
						// _start and leaves _complete false, so such an entry never reaches the
						// rule check.
						if ( e_friendship._e_friend == dt._e_friendship ) 
						{
							mgr_obj.singleton.change_state_ai_self( dt._state );
							mgr_quest.singleton.change_state_by_friendship( dt._state, e_friendship._e_friend );
							dt._complete = true;
						}
						else if ( e_friendship._e_enemy == dt._e_friendship ) 
						{
							mgr_quest.singleton.change_state_by_friendship( dt._state, e_friendship._e_enemy );
							dt._complete = true;
						}

						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_cam_pos == dt._type ) 
				{
					// Camera placement is instant. When the scene has look-point info for the
					// camera index, the switch index is recorded and the camera is set to that
					// point and its target. Otherwise a plain camera is aimed at the battle area's
					// center, and when either of those is missing nothing moves.
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							db_scene curr_db = mgr_loader.singleton._db_scene;
							if ( null != curr_db ) 
							{
								int dh_cam = dt._camera;
								int battle_area_idx = dt._battle_area;
								if ( e_quest_form_type._none != dt._form ) 
								{
									info_quest_form qt_form =  _owner.get_form();
									if ( null != qt_form ) 
									{
										// The camera index and the battle area index both take the
										// same form value, and both are stored only when that
										// value is 0 or more.
										dh_cam = qt_form.get_value( dt._form );
										battle_area_idx = qt_form.get_value( dt._form );
										if ( dh_cam > -1 ) 
										{
											dt._camera = dh_cam;
											dt._battle_area = battle_area_idx;
										} 
										else 
										{
											Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, dh_cam ) );
										}
									} 
									else 
									{
										Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
									}
								}
								pd_look_game_point target_cam = curr_db.get_camera_info( dt._camera );
								if ( null != target_cam ) 
								{
									mgr_loader.singleton._dh_cam.set_idx_switch_cam( dt._camera );
									mgr_loader.singleton._dh_cam.setting_cam( target_cam.gameObject.transform
										, target_cam._tf_target.transform );
								} 
								else 
								{
									Camera curr_cam = curr_db.get_camera( dt._camera );
									obj_battle_area ba = curr_db.get_battle_area( dt._battle_area );
									if ( null != curr_cam && null != ba ) 
									{
										mgr_loader.singleton._dh_cam.setting_cam( curr_cam.gameObject.transform
																				, ba._tf_center );
									}
								}

								// With _boolean set, _time is reused as the camera's distance
								// damping rather than as a duration.
								if ( dt._boolean ) 
								{
									mgr_loader.singleton._dh_cam._dist_damping = dt._time;
								}
							}
						}
						
						dt._complete = true;
						dt._start = true;
					}
						
					// This branch has no else, so the rule check follows in the same call that
					// placed the camera.
					if ( !dt._complete ) 
					{
						continue;
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_cam_force == dt._type ) 
				{
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							// Forced-camera mode is switched directly from _boolean on the
							// loader's camera.
							mgr_loader.singleton._dh_cam.set_fc( dt._boolean );
						}
						
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_cam_switch == dt._type ) 
				{
					// Camera switches animate over _time with dt.callback_arrive, so, unlike
					// cam_pos, this branch does not complete the entry itself. If no camera or
					// battle area is found, nothing is requested.
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							db_scene curr_db = mgr_loader.singleton._db_scene;
							if ( null != curr_db ) 
							{
								int dh_cam = dt._camera;
								int battle_area_idx = dt._battle_area;
								if ( e_quest_form_type._none != dt._form ) 
								{
									info_quest_form qt_form =  _owner.get_form();
									if ( null != qt_form ) 
									{
										dh_cam = qt_form.get_value( dt._form );
										battle_area_idx = qt_form.get_value( dt._form );
										if ( dh_cam > -1 ) 
										{
											dt._camera = dh_cam;
											dt._battle_area = battle_area_idx;
										} 
										else 
										{
											Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, dh_cam ) );
										}
									} 
									else 
									{
										Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
									}
								}
								pd_look_game_point target_cam = curr_db.get_camera_info( dt._camera );
								if ( null != target_cam ) 
								{
									mgr_loader.singleton._dh_cam.set_idx_switch_cam( dt._camera );
									mgr_loader.singleton._dh_cam.swich_cam( target_cam.gameObject.transform
																			, target_cam._tf_target.transform
																			, dt._time, dt.callback_arrive );
								} 
								else 
								{
									Camera curr_cam = curr_db.get_camera( dt._camera );
									obj_battle_area ba = curr_db.get_battle_area( dt._battle_area );

									if ( null != curr_cam && null != ba ) 
									{
										mgr_loader.singleton._dh_cam.swich_cam( curr_cam.gameObject.transform
																				, ba._tf_center
																				, dt._time, dt.callback_arrive );
									}
								}
							}
						}
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_cam_follow == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Follow-camera mode is a plain flag on the input manager, set once from
						// _boolean.
						mgr_input.singleton._b_follow_cam = dt._boolean;
						
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_set_leader == dt._type ) 
				{
					// Selection falls back in order: the active team's leader, then its first
					// member, and with neither the team's selection is reset.
					if ( !dt._start ) 
					{
						obj_control con_slf = mgr_obj.singleton.get_self_control();
						if ( null != con_slf ) 
						{
							obj_container con_ld = con_slf.get_leader_active_team();
							if ( null == con_ld ) 
							{
								con_ld = con_slf.get_first_member_in_active_team();
							}

							if ( null == con_ld ) 
							{
								con_slf.rest_select_active_team();
							} 
							else 
							{
								mgr_input.singleton.select_player( con_ld );
							}
						}

						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_select_avatar == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// An avatar index of 0 or below selects nothing; the entry completes
						// either way.
						if ( 0 < dt._code ) 
						{
							obj_container con_slf = mgr_gui.singleton.get_avatar_by_idx( dt._code );
							if ( null != con_slf ) 
							{
								mgr_input.singleton.select_player( con_slf );
							}
						}

						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_input_active == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// _boolean goes straight to set_lock_control, the same call pause_battle
						// makes with true when it freezes time.
						mgr_input.singleton.set_lock_control( dt._boolean );
						dt._start = true;
						dt._complete = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_calc_fov_active == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Field-of-view calculation on the blackboard is switched from _boolean.
						mgr_blackboard.singleton.set_calc_fov( dt._boolean );
						dt._start = true;
						dt._complete = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_player_ui_char_info == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Character info HUD visibility follows _boolean.
						mgr_obj.singleton.view_hud_char_info( dt._boolean );
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_rim_alpha == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Rim alpha here, and rim color in the next branch, are applied once
						// through the quest manager and complete at once.
						mgr_quest.singleton.set_rim_alpha( dt._alpha );
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_rim_color == dt._type ) 
				{
					if ( !dt._start ) 
					{
						mgr_quest.singleton.set_rim_color( dt._color );
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_production_cam == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Production camera entries do no work; they complete at once and reach
						// their rule check on the next call.
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_pd_cam_pool == dt._type ) 
				{
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							db_scene curr_db = mgr_loader.singleton._db_scene;
							if ( null != curr_db ) 
							{
								// The production camera list is built from _lst_res with
								// dt.callback_pd_cam, and _complete is left unset here.
								curr_db.build_pd_cam_list( dt.callback_pd_cam, dt._lst_res, dt._boolean );

								// A positive _reward offers a skip panel wired to the same
								// callback; the field works only as a flag here.
								if ( 0 < dt._reward ) 
								{
									mgr_gui.singleton.request_pl_skip( dt.callback_pd_cam );
								}
							} 
							else 
							{
								// With no scene database there is nothing to play, so the entry
								// completes at once; with no loader it neither plays nor
								// completes.
								dt._complete = true;
							}
						}

						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_return_pd_cam == dt._type ) 
				{
					if ( !dt._start ) 
					{
						Debug.Log( "-------------------> e_qt_condi._e_return_pd_cam" );
						if ( null != mgr_loader.singleton ) 
						{
							db_scene curr_db = mgr_loader.singleton._db_scene;
							if ( null != curr_db ) 
							{
								curr_db.return_cam_prod();
							}
						}

						// The production camera is returned once, and the entry completes even
						// when no scene database was present.
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_check_time == dt._type ) 
				{
					// Time checks take three calls. The first only starts the entry, later calls
					// copy the owner's _b_expire into _complete, and only a call after that
					// reaches the rule check.
					if ( !dt._start ) 
					{
						dt._start = true;
					} 
					else if ( !dt._complete ) 
					{
						if ( null != _owner ) 
						{
							// With a null owner, _complete stays false.
							dt._complete = _owner._b_expire;
						}
					} 
					else 
					{
						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}
						
						if ( check_rule ) 
						{
							// On expiry with a passing rule, the player's characters, friends and
							// enemies are all put into ai_waiting before the transition is
							// reported.
							mgr_obj.singleton.change_state_ai_self( StateID.ai_waiting );
							mgr_quest.singleton.change_state_by_friendship( StateID.ai_waiting, e_friendship._e_friend );
							mgr_quest.singleton.change_state_by_friendship( StateID.ai_waiting, e_friendship._e_enemy );
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_delay_time == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// A delay restarts from 0 when it starts; that first call does not count
						// time.
						dt._t_cur = 0.0f;
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							dt._t_cur += Time.deltaTime;
							// The delay completes on the first call whose total strictly exceeds
							// _time. With _time 2.0 and 0.5-second calls, the totals 0.5, 1.0, 1.5
							// and 2.0 do not pass and 2.5 does, and the rule check runs in that
							// same call.
							if ( dt._t_cur > dt._time ) 
							{
								dt._complete = true;
							}
						}

						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}
						
						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_apply_skill == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// A skill is applied only when _code is positive and both the caster
						// (found by _code) and the target (found by _res_idx) exist among enemies
						// by enemy id; _reward and _state are passed through to apply_skill.
						if ( 0 < dt._code ) 
						{
							obj_container caster_prefer = mgr_quest.singleton.get_enemy_by_enemy_id( dt._code );
							obj_container target_prefer = mgr_quest.singleton.get_enemy_by_enemy_id( dt._res_idx );

							if ( null != caster_prefer && null != target_prefer ) 
							{
								caster_prefer.apply_skill( dt._reward, target_prefer, dt._state );
							}
						}

						dt._complete = true;
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_next_transition == dt._type ) 
				{
					if ( !dt._start ) 
					{
						obj_quest curr_qt = mgr_quest.singleton.get_active();
						// set_transition reports whether the code was accepted, and only then is
						// the active quest moved to qt_end; the entry completes either way.
						if ( null != curr_qt && curr_qt.set_transition( dt._code ) ) 
						{
							curr_qt.change_state( StateID.qt_end );
						}
						
						dt._complete = true;
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_lock_helper == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// The helper lock flag on the input manager is set directly from _boolean.
						mgr_input.singleton._lock_helper = dt._boolean;
						dt._complete = true;
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_change_layer == dt._type ) 
				{
					obj_control con_slf = mgr_obj.singleton.get_self_control();
					if ( !dt._start ) 
					{
						// The active team moves to the layer named for the sub-type: character,
						// enemy or movable. Other sub-types change nothing but still complete.
						if ( e_sub_layer._e_char == dt._type_layer ) 
						{
							if ( null != con_slf ) 
							{
								int lyr = LayerMask.NameToLayer( "layer_char" );
								con_slf.request_change_layer_active_team( lyr ); 
							}
						} 
						else if ( e_sub_layer._e_enemy == dt._type_layer ) 
						{
							if ( null != con_slf ) 
							{
								int lyr = LayerMask.NameToLayer( "layer_enemy" );
								con_slf.request_change_layer_active_team( lyr ); 
							}
						} 
						else if ( e_sub_layer._e_movable == dt._type_layer ) 
						{
							if ( null != con_slf ) 
							{
								int lyr = LayerMask.NameToLayer( "layer_movable" );
								con_slf.request_change_layer_active_team( lyr ); 
							}
						}
						dt._complete = true;
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_send_net_cmd == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Only the hidden-fail command sends anything: it calls
						// request_hidden_dungeon_end for the owner's quest id with
						// callback_net_cmd and leaves _complete unset. Any other command completes
						// at once.
						if ( e_sub_send_net_cmd._e_hidden_fail == dt._type_net_cmd ) 
						{
							mgr_quest.singleton.request_hidden_dungeon_end( _owner.get_quest_id(), false, null, dt.callback_net_cmd, false );
						} else 
						{
							dt._complete = true;
						}
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_boss_pd_cam == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Without a boss the entry completes and moves on in the same call, and it
						// reaches its rule check on the next call.
						obj_container dt_bs = mgr_quest.singleton.get_boss();
						if ( null == dt_bs ) 
						{
							dt._complete = true;
							dt._start = true;
							continue;
						}

						// The boss gets callback_pd_cam as its state callback before it enters
						// ai_appearance, so the callback is already set when that state begins.
						// The same callback goes to the skip panel, and the boss is kept in
						// _obj_con.
						dt_bs._cb_state = dt.callback_pd_cam;
						dt_bs.change_state_ai( StateID.ai_appearance );
						dt._obj_con = dt_bs;

						mgr_gui.singleton.request_pl_skip( dt.callback_pd_cam );
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_play_ani == dt._type ) 
				{
					// Animations take three calls: the first plays them, the second only marks
					// completion, and the third reaches the rule check. Disabled items are
					// skipped.
					if ( !dt._start ) 
					{
						dt._start = true;

						foreach ( change_ani_data it_ani in dt._lst_ani_dat ) 
						{
							if ( !it_ani.is_enable() )
							{
								continue;
							}

							// Friend animations play on the player's own characters and on quest
							// friends that are not dead; enemy animations play only on living
							// enemies.
							if ( e_friendship._e_friend == it_ani._type ) 
							{
								obj_control obj_con_self = mgr_obj.singleton.get_self_control();
								if ( null != obj_con_self ) 
								{
									obj_con_self.play_ani_self( it_ani._type_ani, it_ani._index, it_ani._mode, it_ani._speed );
								}

								mgr_quest.singleton.play_ani_friendship_no_dead( e_friendship._e_friend, it_ani._type_ani, it_ani._index, it_ani._mode, it_ani._speed );
							} 
							else if ( e_friendship._e_enemy == it_ani._type ) 
							{
								mgr_quest.singleton.play_ani_friendship_no_dead( e_friendship._e_enemy, it_ani._type_ani, it_ani._index, it_ani._mode, it_ani._speed );
							}
						}
					} 
					else if ( !dt._complete ) 
					{
						dt._complete = true;
					} 
					else 
					{
						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_move_path == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._count = 0;
						// idx_trg stays -1 unless the quest form yields a value of 0 or more; a
						// valid value overrides the _tf_group of each enabled move item.
						int idx_trg = -1;
						if ( e_quest_form_type._none != dt._form ) 
						{
							info_quest_form qt_form =  _owner.get_form();
							if ( null != qt_form ) 
							{
								idx_trg = qt_form.get_value( dt._form );
								if ( idx_trg > -1 ) 
								{
								} 
								else 
								{
									Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, idx_trg ) );
								}
							} 
							else 
							{
								Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
							}
						}

						obj_control obj_con_self = mgr_obj.singleton.get_self_control();
						foreach ( move_path_data it_ani in dt._lst_move_dat ) 
						{
							if ( !it_ani.is_enable() )
							{
								continue;
							}

							if ( -1 < idx_trg ) 
							{
								it_ani._tf_group = idx_trg;
							}

							if ( e_friendship._e_friend == it_ani._type ) 
							{
								if ( null != mgr_loader.singleton ) 
								{
									db_scene curr_db = mgr_loader.singleton._db_scene;
									if ( null != curr_db ) 
									{
										// Friend items send all five slots along paths to their
										// start points, and each slot's respawn point is set to
										// that same group and slot.
										for ( int j=0; j<5; ++j ) 
										{
											Transform trg_start = curr_db.get_team_pos( it_ani._tf_group, j );

											if ( null != obj_con_self ) 
											{
												obj_con_self.request_move_dt_by_path( j
													, null, dt.qt_query_arrive 
													, trg_start );

												obj_con_self.set_respawn_info( it_ani._tf_group, j );
											}
										}

										if ( null != obj_con_self ) 
										{
											int lyr = LayerMask.NameToLayer( "layer_movable" );
											obj_con_self.request_change_layer_active_team( lyr ); 
										}

										// Quest friends are sent to the same group and share the
										// qt_query_arrive callback with the player's team.
										mgr_quest.singleton.request_move_path( it_ani._tf_group, it_ani._type, dt.qt_query_arrive );
									}
								}
							} 
							else if ( e_friendship._e_enemy == it_ani._type ) 
							{
								// For enemies, the value returned by request_move is handed to the
								// item through set_limit.
								int finish_cam = mgr_quest.singleton.request_move( it_ani._tf_group, it_ani._type, dt.qt_query_arrive );
								it_ani.set_limit( finish_cam );
							}
						}
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_stop_game == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Freezing is skipped while time is already stopped. Because _start is not
						// set in that case, the entry retries on every call until time runs again.
						// Any camera shake tween is stopped before time is frozen.
						if ( dt._boolean ) 
						{
							if ( 0.0f >= Time.timeScale ) 
							{
								continue;
							}

							if ( null != mgr_loader.singleton._dh_cam._orbit_cam ) 
							{
								iTween.Stop( mgr_loader.singleton._dh_cam._orbit_cam.gameObject, "shake" );
							}
							Time.timeScale = 0.0f;
						}
						else 
						{
							// Resuming restores the player's speed choice: a PLAY_SPEED_2X above 0
							// uses the GUI's double-speed value, and otherwise 1.0. A missing key
							// reads as 0.
							int fast_me = PlayerPrefs.GetInt( "PLAY_SPEED_2X", 0 );
							if ( 0 < fast_me ) 
							{
								Time.timeScale = mgr_gui.singleton._val_2x;
							} else 
							{
								Time.timeScale = 1.0f;
							}
						}
						dt._start = true;
						dt._complete = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_fill_skill_cost == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// The skill cost fill is requested once with _code, and the entry
						// completes at once.
						mgr_gui.singleton.request_fill_skill_cost( dt._code );
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_check_info == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// The quest form is captured on the first visit. is_check_info is then
						// polled on each call, and the rule check follows in the same call that it
						// passes.
						dt._quest_form = _owner.get_form();
						dt._start = true;
					}

					if ( !dt._complete ) 
					{
						if ( dt.is_check_info() ) 
						{
							dt._complete = true;
						} 
						else 
						{
							continue;
						}
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_check_fill_cost == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
					}

					if ( !dt._complete ) 
					{
						// Polls the GUI on each call until it reports the skill cost for _code as
						// filled.
						if ( mgr_gui.singleton.is_fill_skill_cost( dt._code ) ) 
						{
							dt._complete = true;
						} 
						else 
						{
							continue;
						}
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_check_use_skill == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
					}

					if ( !dt._complete ) 
					{
						// A usable skill completes the entry, and its usable flag for _code is
						// cleared right away, so a later check of the same code starts from false.
						if ( mgr_gui.singleton.enable_skill_use( dt._code ) ) 
						{
							dt._complete = true;
							mgr_gui.singleton.set_enable_skill_use(dt._code, false);
						} 
						else 
						{
							continue;
						}
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_auto_skill == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;

						// The auto-skill choice is saved in PlayerPrefs as 1 or 0 before the GUI
						// is switched.
						if ( dt._boolean ) 
						{
							PlayerPrefs.SetInt( "PLAY_AUTO_SKILL", 1 );
						} 
						else 
						{
							PlayerPrefs.SetInt( "PLAY_AUTO_SKILL", 0 );
						}

						mgr_gui.singleton.request_auto_skill( dt._boolean );
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_tut_next_trans == dt._type ) 
				{
					if ( !dt._start ) 
					{
						obj_quest tut_qt = mgr_quest.singleton._active_tut;
						// Works like the next-transition entry, but acts on the active tutorial
						// quest instead of the active quest.
						if ( null != tut_qt && tut_qt.set_transition( dt._code ) ) 
						{
							tut_qt.change_state( StateID.qt_end );
						}
						
						dt._complete = true;
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_wait_skill == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;
						// Skill waiting is switched on the player's control and on every living
						// enemy, gathered into the shared _lst_temp after it is cleared.
						obj_control obj_con_self = mgr_obj.singleton.get_self_control();
						if ( null != obj_con_self ) 
						{
							obj_con_self.request_skill_wait( dt._boolean );
						}

						_lst_temp.Clear();
						mgr_quest.singleton.get_char_no_dead_by_friendship( e_friendship._e_enemy, ref _lst_temp );
						foreach ( obj_container it in _lst_temp ) 
						{
							if ( null == it )
							{
								continue;
							}

							it.request_skill_wait( dt._boolean );
						}
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_active_scene == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;
						// Scene activation uses the form value when a form type is set and _code
						// otherwise; a negative form value only logs a message.
						db_scene curr_db = mgr_loader.singleton._db_scene;
						if ( null != curr_db ) 
						{
							if ( e_quest_form_type._none != dt._form ) 
							{
								info_quest_form qt_form =  _owner.get_form();
								if ( null != qt_form ) 
								{
									int act_idx = qt_form.get_value( dt._form );
									if ( act_idx > -1 ) 
									{
										curr_db.set_active_scene( act_idx, dt._boolean );
									} 
									else 
									{
										Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, act_idx ) );
									}
								} 
								else 
								{
									Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
								}
							} 
							else 
							{
								curr_db.set_active_scene( dt._code, dt._boolean );
							}
						}
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_remove_drop_eff == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;
						// Drop item effects are cleared once, and the entry completes at once.
						mgr_quest.singleton.clear_all_drop_item_eff();
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_check_level_up == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							bool check_lv = false;

							util_user_data.user_data cur_info;
							cur_info = new util_user_data.user_data();
							util_user_data.get_current_user_data( ref cur_info );
							// Level checks compare the level saved in _prev_data_for_result with
							// the current user data: a previous level of 10 and a current level of
							// 11 give true, and equal levels give false.
							if ( mgr_quest.singleton._prev_data_for_result._user_data._level < cur_info._level ) 
							{
								check_lv = true;
							}

							// The entry completes when that result matches _boolean. With _boolean
							// false it completes on its first polled call if no level was gained,
							// and keeps waiting if one was.
							if ( check_lv == dt._boolean ) 
							{
								dt._complete = true;
							} 
							else 
							{
								continue;
							}
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_visible_scene == dt._type ) 
				{
					// Render objects of the current scene are shown or hidden from _boolean.
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;
						db_scene curr_db = mgr_loader.singleton._db_scene;
						if ( null != curr_db ) 
						{
							curr_db.set_active_render_obj( dt._boolean );
						}
					} 
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_play_bgm == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;

						// With _boolean set, boss music plays only if a boss exists; otherwise
						// regular music plays. In both cases a _delete of 0 passes true to the
						// play call and any other value passes false.
						if ( dt._boolean ) 
						{
							obj_container boss = mgr_quest.singleton.get_boss();
							if ( null != boss ) 
							{
								if ( 0 == dt._delete ) 
								{
									mgr_sound.singleton.play_bgmusic( dt._res_idx, true );
								} 
								else 
								{
									mgr_sound.singleton.play_bgmusic( dt._res_idx, false );
								}
							}
						} 
						else 
						{
							if ( 0 == dt._delete ) 
							{
								mgr_sound.singleton.play_music( dt._res_idx, true );
							} 
							else 
							{
								mgr_sound.singleton.play_music( dt._res_idx, false );
							}
						}
					}

					if ( !dt._complete ) 
					{
						continue;
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_change_mtl == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;

						obj_control obj_con_self = mgr_obj.singleton.get_self_control();
						if ( null != obj_con_self ) 
						{
							obj_con_self.request_change_mtl( dt._boolean );
						}

						// Besides the player's control, the object manager's _b_change_mtl flag
						// takes the same value.
						mgr_obj.singleton._b_change_mtl = dt._boolean;
					}
					
					if ( !dt._complete ) 
					{
						continue;
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_return_active_team == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;

						obj_control obj_con_self = mgr_obj.singleton.get_self_control();
						if ( null != obj_con_self ) 
						{
							// Friends are returned to the active team once, and the entry
							// completes at once.
							obj_con_self.return_friend_active_team( );
						}
					}
					
					if ( !dt._complete ) 
					{
						continue;
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_kill_avatar == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// Kill-all applies death to every enemy the quest manager lists and then
						// to the whole active team; the enemy-all and my-team sub-types below each
						// do one of those two halves.
						if ( e_sub_kill._e_all == dt._type_kill ) 
						{
							_lst_req_temp.Clear();
							bool find_tg = mgr_quest.singleton.get_char_all_by_friendship( e_friendship._e_enemy, ref _lst_req_temp );
							if ( find_tg ) 
							{
								for ( int j=0; j<_lst_req_temp.Count; ++j ) 
								{
									obj_container it_enemy = _lst_req_temp[j];

									if ( null != it_enemy ) 
									{
										it_enemy.apply_dead( null );
									}
								}
							}

							obj_control obj_con_self = mgr_obj.singleton.get_self_control();
							if ( null != obj_con_self ) 
							{
								obj_avatar_team myt = obj_con_self.get_active_avatar_team();
								if ( null != myt ) 
								{
									myt.apply_dead_all( null );
								}
							}
						}
						// 소환된 적 캐릭터
						else if ( e_sub_kill._e_enemy_all == dt._type_kill ) 
						{
							_lst_req_temp.Clear();
							bool find_tg = mgr_quest.singleton.get_char_all_by_friendship( e_friendship._e_enemy, ref _lst_req_temp );
							if ( find_tg ) 
							{
								for ( int j=0; j<_lst_req_temp.Count; ++j ) 
								{
									obj_container it_enemy = _lst_req_temp[j];

									if ( null != it_enemy ) 
									{
										it_enemy.apply_dead( null );
									}
								}
							}
						}
						// 내 팀원
						else if ( e_sub_kill._e_my_team == dt._type_kill ) 
						{
							obj_control obj_con_self = mgr_obj.singleton.get_self_control();
							if ( null != obj_con_self ) 
							{
								obj_avatar_team myt = obj_con_self.get_active_avatar_team();
								if ( null != myt ) 
								{
									myt.apply_dead_all( null );
								}
							}
						}

						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_ui_dungeon_info_popup == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// The popup opens only when the scene table has an entry for _res_idx; the
						// entry completes either way.
						scene_info trgt = table_scene.singleton.find_info( dt._res_idx );
						if ( null != trgt ) 
						{
							// trgt 의 정보로 처리
							mgr_gui.singleton.request_dungeon_info_popup_by_scene_info( trgt );
						}
					
						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_block == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;
						// A form value of 0 or more becomes _res_idx, which is the block id that
						// active_block switches using _boolean.
						int act_idx = -1;
						if ( e_quest_form_type._none != dt._form ) 
						{
							info_quest_form qt_form =  _owner.get_form();
							if ( null != qt_form ) 
							{
								act_idx = qt_form.get_value( dt._form );
								if ( act_idx > -1 ) 
								{
									dt._res_idx = act_idx;
								} 
								else 
								{
									Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, act_idx ) );
								}
							} 
							else 
							{
								Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
							}
						}

						db_scene curr_db = mgr_loader.singleton._db_scene;
						if ( null != curr_db ) 
						{
							curr_db.active_block( dt._res_idx, dt._boolean );
						}
					}

					if ( !dt._complete ) 
					{
						continue;
					}

					bool check_rule = check_rule_sub( dt );
					if ( 1 == dt._block ) 
					{
						continue;
					}

					if ( check_rule ) 
					{
						return true;
					}
				}
				else if ( e_qt_condi._e_add_buff_stage_end == dt._type ) 
				{
					if ( !dt._start ) 
					{
						dt._start = true;
						dt._complete = true;

						// Stage-end buffs are pushed in three passes over _lst_add_buff_con, which
						// is cleared before each pass. Living enemies take the ENEMY targets;
						// living quest friends, and then the player's living team members, take
						// the PARTY targets.
						_lst_add_buff_con.Clear();
						mgr_quest.singleton.get_char_no_dead_by_friendship( e_friendship._e_enemy, ref _lst_add_buff_con );

						obj_quest curr_qt = mgr_quest.singleton.get_active();
						foreach ( obj_container it_con in _lst_add_buff_con ) 
						{
							if ( null == it_con )
							{
								continue;
							}

							if ( null != curr_qt ) 
							{
								info_quest info_qt = curr_qt.get_info_quest();
								for ( int j=0; j<info_qt._lst_target.Count; ++j ) 
								{
									// Each target's _caster_cid is overwritten with the current
									// container's cid before the target test, even for targets not
									// applied to that container, so after the loops every target
									// carries the cid of the last container processed.
									info_qt._lst_target[j]._caster_cid = it_con.get_cid();
									if ( ZENVOVIA.e_target.ENEMY == info_qt._lst_target[j]._e_target ) 
									{
										// 적들에게만 지연 버프
										it_con.add_buff_target_by_quest( info_qt._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END );
									}
								}
							}
						}
					
						_lst_add_buff_con.Clear();
						mgr_quest.singleton.get_char_no_dead_by_friendship( e_friendship._e_friend, ref _lst_add_buff_con );
						
						foreach ( obj_container it_con in _lst_add_buff_con ) 
						{
							if ( null == it_con )
							{
								continue;
							}

							if ( null != curr_qt ) 
							{
								info_quest info_qt = curr_qt.get_info_quest();
								for ( int j=0; j<info_qt._lst_target.Count; ++j ) 
								{
									info_qt._lst_target[j]._caster_cid = it_con.get_cid();
									if ( ZENVOVIA.e_target.PARTY == info_qt._lst_target[j]._e_target ) 
									{
										// 아군에게만 지연 버프
										it_con.add_buff_target_by_quest( info_qt._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END );
									}
								}
							}
						}

						// The player's own living members are gathered from the self control's
						// active avatar team.
						_lst_add_buff_con.Clear();
						obj_control obj_con_self = mgr_obj.singleton.get_self_control();
						obj_avatar_team avt_slf = obj_con_self.get_active_avatar_team();
						if ( null != avt_slf ) 
						{
							avt_slf.get_team_members_no_dead( ref _lst_add_buff_con );

							foreach ( obj_container it_con in _lst_add_buff_con ) 
							{
								if ( null == it_con )
								{
									continue;
								}

								if ( null != curr_qt ) 
								{
									info_quest info_qt = curr_qt.get_info_quest();
									for ( int j=0; j<info_qt._lst_target.Count; ++j ) 
									{
										info_qt._lst_target[j]._caster_cid = it_con.get_cid();
										if ( ZENVOVIA.e_target.PARTY == info_qt._lst_target[j]._e_target ) 
										{
											// 아군에게만 지연 버프
											it_con.add_buff_target_by_quest( info_qt._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END );
										}
									}
								}
							}
						}
						// The scratch list is emptied afterwards, so no container references stay
						// in it between calls.
						_lst_add_buff_con.Clear();
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_change_qt_state == dt._type ) 
				{
					if ( !dt._start ) 
					{
						// The active quest is moved straight to dt._state, and the entry completes
						// whether or not a quest was active.
						obj_quest curr_qt = mgr_quest.singleton.get_active();
						if ( null != curr_qt ) 
						{
							curr_qt.change_state( dt._state );
						}

						dt._complete = true;
						dt._start = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_cam_orbit == dt._type ) 
				{
					if ( !dt._start ) 
					{
						if ( null != mgr_loader.singleton ) 
						{
							db_scene curr_db = mgr_loader.singleton._db_scene;
							if ( null != curr_db ) 
							{
								int dh_cam = dt._camera;
								int battle_area_idx = dt._battle_area;
								if ( e_quest_form_type._none != dt._form ) 
								{
									info_quest_form qt_form =  _owner.get_form();
									if ( null != qt_form ) 
									{
										dh_cam = qt_form.get_value( dt._form );
										battle_area_idx = qt_form.get_value( dt._form );
										if ( dh_cam > -1 ) 
										{
											dt._camera = dh_cam;
											dt._battle_area = battle_area_idx;
										} 
										else 
										{
											Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", dt._type, dt._form, dh_cam ) );
										}
									} 
									else 
									{
										Debug.Log( string.Format( "{0}, {1} is not exist quest form", dt._type, dt._form ) );
									}
								}
								// Orbit limits are switched only when the scene has look-point
								// info for the camera. There is no battle-area fallback, and the
								// entry completes either way.
								pd_look_game_point target_cam = curr_db.get_camera_info( dt._camera );
								if ( null != target_cam ) 
								{
									mgr_loader.singleton._dh_cam.switch_orbit_cam_min_max( target_cam.gameObject.transform
																			, target_cam._tf_target.transform );
								} 
							}
						}

						dt._start = true;
						dt._complete = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
					}
				}
				else if ( e_qt_condi._e_view_ui_stop == dt._type ) 
				{
					if ( !dt._start ) 
					{
						if ( null != mgr_gui.singleton._pl_hud_reward ) 
						{
							ui_panel_hud_reward pd = mgr_gui.singleton._pl_hud_reward;
							if ( null != pd._ui_stop ) 
							{
								// The stop indicator on the reward HUD is shown or hidden from
								// _boolean when that panel and its object exist.
								pd._ui_stop.SetActive( dt._boolean );
							}
						}

						dt._start = true;
						dt._complete = true;
					}
					else 
					{
						if ( !dt._complete ) 
						{
							continue;
						}

						bool check_rule = check_rule_sub( dt );
						if ( 1 == dt._block ) 
						{
							continue;
						}

						if ( check_rule ) 
						{
							return true;
						}
						continue;
					}
				}
			}

		// No entry passed during this call; the progress stored on the entries carries over to the
		// next call.
		return false;
	}
}
