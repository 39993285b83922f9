/*
 * Evaluates a quest transition's completion conditions, walking _condi_p_complete in array order
 * and returning true as soon as one condition finishes. Each qt_condi works as a small state
 * machine. On its first visit (_start false) it performs a one-shot action such as spawning,
 * moving, showing UI or switching cameras. Its _complete flag is then set right away, by polling
 * on later calls, or left for a callback handed to another manager. Once complete, most kinds ask
 * check_rule_sub and return true unless _block is 1. Counters, timers and flags live on each
 * condition and timers add Time.deltaTime, so repeated calls advance them, while the mgr_quest,
 * mgr_gui, mgr_obj, mgr_loader and mgr_input singletons supply the shared game state.
 */
using UnityEngine;

public partial class qt_transition : MonoBehaviour
{
	/// <summary>
	/// Returns true for the first condition in array order that finishes on this call. Conditions
	/// after it are not visited on that call, so their one-shot actions wait for a later call.
	/// Returns false when none finish.
	/// </summary>
	public bool check_complete()
	{
		// While the skill production lock is set, nothing below runs. No timer advances, nothing
		// spawns and no one-shot action fires, so the whole transition is frozen rather than only
		// kept from finishing.
		if (mgr_input.singleton._prod_skill_lock == true)
		{
			return false;
		}

		int con_size = _condi_p_complete.Length;
		// A transition with no completion conditions finishes on its first unlocked call.
		if (con_size == 0)
		{
			return true;
		}
		else
		{
			for (int i = 0; i < con_size; ++i)
			{
				// Dispatch is by _type, and each branch either continues to the next condition or
				// returns true. A _type with no matching branch falls out of the chain and is
				// skipped.
				qt_condi con = _condi_p_complete[i];
				// Hunt conditions never use _start or _complete and are recomputed from live state
				// on every call. Count-based sub kinds compare kill_cnt with _limit_count. The
				// all-dead and siege sub kinds set is_check_limit and pass only once is_lock turns
				// true.
				if (con._type == e_qt_condi._e_hunt)
				{
					// 조건이 만족되었는지 체크하자
					int kill_cnt = 0;
					bool is_check_limit = false;
					bool is_lock = false;
					// The count comes from the transition's running tallies. A friendship other
					// than enemy or friend leaves kill_cnt at 0.
					if (con._type_hunt == e_sub_hunt._e_kill_count)
					{
						//비교대상이 몇명 죽었다에 대한 체크 : 아군/적
						if (con._e_friendship == e_friendship._e_enemy)
						{
							kill_cnt = _cnt_enemy;
						}
						else if (con._e_friendship == e_friendship._e_friend)
						{
							kill_cnt = _cnt_friend;
						}
					}
					else if (con._type_hunt == e_sub_hunt._e_kill_target)
					{
						perform_result per = get_perform_result(con._type, con._code);
						// A target hunt with _limit_count of 0 or less returns true at once. This
						// happens before the perform record is read and without check_rule_sub or
						// the _block test.
						if (con._limit_count <= 0)
						{
							return true;
						}

						// With no perform record yet for this type and code the condition waits.
						if (per == null)
						{
							continue;
						}
						else
						{
							// The record's _count is the value compared against _limit_count
							// below.
							kill_cnt = per._count;
						}

					}
					else if (con._type_hunt == e_sub_hunt._e_my_team)
					{
						is_check_limit = true;
						// Passes when every member of the player's active avatar team is dead.
						// With no self control or no active team, is_lock stays false and the
						// condition keeps waiting.
						obj_control the_obj_con = mgr_obj.singleton.get_self_control();
						if (null != the_obj_con)
						{
							obj_avatar_team about = the_obj_con.get_active_avatar_team();
							if (about != null)
							{
								if (about.is_dead_all() == true)
								{
									is_lock = true;
								}
							}
						}
					}
					else if (con._type_hunt == e_sub_hunt._e_enemy_all)
					{
						is_check_limit = true;
						// A crusader enemy team, when one exists, takes precedence over the quest
						// manager's general enemy check.
						if (mgr_quest.singleton._team_enemy_crusader != null)
						{
							if (mgr_quest.singleton._team_enemy_crusader.is_dead_all())
							{
								is_lock = true;
							}
						}
						else
						{
							// Without a crusader team, the quest manager's check over all enemies
							// decides.
							if (mgr_quest.singleton.is_dead_all_enemy())
							{
								is_lock = true;
							}
						}
					}
					else if (con._type_hunt == e_sub_hunt._e_siege)
					{
						is_check_limit = true;
						if (null != mgr_loader.singleton)
						{
							// The siege check needs both the loader and its scene. If either is
							// missing, is_lock stays false and the condition waits.
							db_scene the_scene = mgr_loader.singleton._db_scene;
							if (null != the_scene)
							{
								// Starts locked and unlocks on the first index in _lst_res whose
								// siege has not collapsed. The hunt passes only when all listed
								// sieges have collapsed, and an empty _lst_res passes straight
								// away.
								is_lock = true;
								foreach (var the_idx in con._lst_res)
								{
									if (the_scene.is_collapse_siege(the_idx) == false)
									{
										is_lock = false;
										break;
									}
								}
							}
						}
					}
					else if (con._type_hunt == e_sub_hunt._e_siege_my_team)
					{
						is_check_limit = true;
						obj_control the_ctl = mgr_obj.singleton.get_self_control();
						if (null != the_ctl)
						{
							// Starts locked and unlocks unless the player's siege team is all
							// dead. With no self control, is_lock stays false.
							is_lock = true;
							if (the_ctl.is_dead_all_siege_team() == false)
							{
								is_lock = false;
							}
						}
					}

					// is_check_limit selects the gate: the lock flag for the all-dead and siege
					// kinds, the count for the rest. Example: _limit_count 3 with kill_cnt 2
					// waits, and kill_cnt 3 proceeds. Sub kinds not handled above keep kill_cnt at
					// 0 and pass only when _limit_count is 0 or less.
					if (is_check_limit == true)
					{
						if (is_lock == false)
						{
							continue;
						}
					}
					else
					{
						if (con._limit_count > kill_cnt)
						{
							continue;
						}
					}

					// check_rule_sub runs before the _block test, so a blocked hunt still has its
					// rules evaluated on every call that passes the gate.
					bool can_finish = check_rule_sub(con);
					if (can_finish == true)
					{
						// _block 1 turns a condition into a step that can finish its own work but
						// never ends the transition. The loop simply moves on to the next
						// condition.
						if (con._block == 1)
						{
							continue;
						}
						Debug.Log(string.Format(" e_qt_condi._e_hunt complete"));
						return true;
					}
				}
				else if (con._type == e_qt_condi._e_ui_tutorial)
				{
					// Until _complete is set, each call resolves the panel this tutorial step
					// points at and re-attaches the tutorial overlay to it. This branch never sets
					// _complete for the panel-driven kinds. The condition itself goes to set_info,
					// and the step stays open until the flag turns true.
					if (con._complete == false)
					{
						ui_panel_base the_pl = null;
						bool visible = false;

						// The none kind completes without any UI and continues, so its rule check
						// runs on the next call.
						if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_none)
						{
							con._start = true;
							con._complete = true;
							continue;
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_skill_slot)
						{
							// Each tutorial kind maps to the panel type whose registered instance
							// anchors the overlay. Several kinds share one panel type and differ
							// only in the condition object passed to set_info.
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_hud_top_left.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_lobby_shop)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_bottom_right.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_shop_hero.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_back)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_shop_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_result_close)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_shop_result.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_premium)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_shop_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_normal)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_shop_new.type_name());
						}
						else if(con._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_buy)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_socket_buy_popup.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_admin)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_top_right.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_info)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_own_avatar.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_select)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_start)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_success)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_success.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_back)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant_success)
						{
							
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_select_party)
						{
							// These kinds only log an error. With no panel chosen, the overlay
							// below is finished instead of shown.
							log_reporter.ReportError("deprecated");
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_add_party)
						{
							log_reporter.ReportError("deprecated");
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_team_admin)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_top_right.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_team_back
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_team_recommend_party
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_team_save_party
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_team_hero_select)
						{
							// Four team-screen steps resolve to the same panel and are told apart
							// only by the condition passed along with it.
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_back)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_own_avatar.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_bottom_left.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_friends)
						{
							
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_result)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_result.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_item_admin)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_top_right.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_item_info)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_own_item.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_item_equip)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_own_item_detail.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_item_equip_select)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_equip_by_item.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_item_back)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_own_item.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_shop_drag)
						{
							// Drag step: once the shop panel reports the drag as finished, the
							// step completes and skips the overlay code. Otherwise on_tut_drag
							// runs again on every call. With no shop panel nothing happens, the_pl
							// stays null, and the overlay is finished below.
							if (mgr_gui.singleton._pl_shop != null)
							{
								if (mgr_gui.singleton._pl_shop.is_tut_dragfinish() == true)
								{
									con._start = true;
									con._complete = true;
									continue;
								}

								mgr_gui.singleton._pl_shop.on_tut_drag();
							}
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_info_back)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_information_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_user_levelup_back)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_user_levelup.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_select_back
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_select)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_world_map_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_back
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_list)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_local_map.type_name());
						}
						else if(con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_info_ready)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_dungeon_ready.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_make_party)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_ready_start
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_ready_friend)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_episode_select_back
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_episode_select)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_episode_map.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_episode_group_popup)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_episode_popup.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_lobby_menu)
						{
							// Lobby menu step: _code 0 hides the lobby main and any other value
							// shows it, and the step completes at once. Since the_pl stays null,
							// the overlay is finished below. Because _complete is now true, the
							// rule check runs in this same call.
							if (con._code == 0)
							{
								mgr_gui.singleton.active_lobby_main(false);
							}
							else
							{
								mgr_gui.singleton.active_lobby_main(true);
							}

							con._start = true;
							con._complete = true;
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_admin_back
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_skill
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_skill_levelup
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant_rune
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup
								|| con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant
								|| con._e_qt_tut == e_qt_tutorial._e_hero_select)
						{
							// Seven avatar-info steps, including the plain hero select, share the
							// avatar info panel.
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_info.type_name());
						}
						else if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant_rune_equip)
						{
							the_pl = mgr_gui.singleton.get_ui_pl(ui_panel_combine_item.type_name());
						}



						// A lookup that returns null, because that panel type is not currently
						// registered with mgr_gui, counts as not visible.
						if (null != the_pl)
						{
							visible = true;
						}

						// Visible: reuse the open tutorial overlay or request a new one, then
						// point it at the panel. Not visible: finish any open overlay. A step
						// whose panel is closed therefore tears the overlay down on every call
						// until the panel appears.
						ui_panel_tuto_index tuto_ui = (ui_panel_tuto_index)mgr_gui.singleton.get_ui_pl(ui_panel_tuto_index.type_name());
						if (visible == true)
						{
							if (tuto_ui != null)
							{
								tuto_ui.set_info(the_pl, con);
							}
							else
							{
								tuto_ui = mgr_gui.singleton.request_tuto_ui();
								tuto_ui.set_info(the_pl, con);
							}
						}
						else
						{
							if (tuto_ui != null)
							{
								tuto_ui.request_finish();
							}
						}
					}

					// Steps still open after the block above wait here. Completed ones evaluate
					// their rule first and are then held back if _block is 1.
					if (con._complete == false)
					{
						continue;
					}
					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}
					if (can_finish == true)
					{
						return true;
					}
				}
				else if (con._type == e_qt_condi._e_act_tutorial)
				{
					// Act tutorial steps fire once on the first visit. The select and click-skill
					// kinds poll the prologue manager and continue without touching _start until
					// the player has acted, so they are re-checked on every call. Every other kind
					// runs its action and completes in the same call, and its rule check follows
					// on the next call.
					if (con._start == false)
					{
						if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_start)
						{
							// Start and end switch the prologue manager's tutorial mode on or off.
							mgr_prologue.singleton.set_Tutorial(true);
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_end)
						{
							mgr_prologue.singleton.set_Tutorial(false);
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectchar)
						{
							if (mgr_prologue.singleton.is_selectChar() == false)
							{
								continue;
							}
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectdragtchar)
						{
							if (mgr_prologue.singleton.is_selectDragChar() == false)
							{
								continue;
							}
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectclicktchar)
						{
							if (mgr_prologue.singleton.is_selectClickChar() == false)
							{
								continue;
							}
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_clickskill)
						{
							if (mgr_prologue.singleton.is_clickSkill() == false)
							{
								continue;
							}
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_dead_npc)
						{
							mgr_prologue.singleton.set_dead_npc(con._code, con._e_friendship);
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_use_skill)
						{
							mgr_prologue.singleton.use_skill(con._code);
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_notdead_friend)
						{
							// A _code of 1 or more turns the prologue's not-dead-friend flag on,
							// and 0 or negative turns it off.
							if (con._code >= 1)
							{
								mgr_prologue.singleton._b_is_notdead_friend = true;
							}
							else
							{
								mgr_prologue.singleton._b_is_notdead_friend = false;
							}

						}

						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_shake_camera)
						{
							if (null != mgr_loader.singleton._dh_cam)
							{
								// The shake uses the camera's own _v_amount, with the condition's
								// _time as the second argument. Without that camera nothing
								// shakes, but the step still completes.
								mgr_loader.singleton._dh_cam.request_shake(mgr_loader.singleton._dh_cam._v_amount, con._time);
							}
						}
						else if (con._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_pause_battle)
						{
							// Pause battle toggles both the input lock and Time.timeScale. A _time
							// above 0 resumes: input is unlocked and the scale set to 1.0. A _time
							// of 0 or less pauses: input is locked and the scale set to 0. While
							// the scale is 0, Time.deltaTime is 0, so every timer in this method
							// that adds it, such as spawn intervals and delay steps, stops
							// advancing.
							if (con._time > 0.0f)
							{
								if (null != mgr_input.singleton)
								{
									mgr_input.singleton.set_lock_control(false);
								}
								Time.timeScale = 1.0f;
							}
							else
							{
								if (null != mgr_input.singleton)
								{
									mgr_input.singleton.set_lock_control(true);
								}
								Time.timeScale = 0.0f;
							}
						}
						
						Debug.Log("qt transition main : act_tutorial : " + con._e_qt_tut_action);
						con._complete = true;
						con._start = true;
					}
					else
					{
						// After the first visit the step only waits. For kinds completed on that
						// first visit, this is where the rule check runs, one call later.
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_delete_avatar)
				{
					// Removes avatars once: all, only enemies or only friends, chosen by
					// _type_delete. Any other value removes nothing but still completes the step.
					if (con._start == false)
					{
						if (con._type_delete == e_sub_del._e_all)
						{
							mgr_quest.singleton.clear_all_avatar();
						}
						else if (con._type_delete == e_sub_del._e_enemy)
						{
							mgr_quest.singleton.remove_char_by_friendship(e_friendship._e_enemy);
						}
						else if (con._type_delete == e_sub_del._e_friend)
						{
							mgr_quest.singleton.remove_char_by_friendship(e_friendship._e_friend);
						}
						
						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_dead)
				{
					// The dead, collect, guard, talk and region kinds are skipped on every call
					// and can never end the transition through this method.
					continue;
				}
				else if (con._type == e_qt_condi._e_collect)
				{
					continue;
				}
				else if (con._type == e_qt_condi._e_gaurd)
				{
					continue;
				}
				else if (con._type == e_qt_condi._e_talk)
				{
					continue;
				}
				else if (con._type == e_qt_condi._e_region)
				{
					continue;
				}
				else if (con._type == e_qt_condi._e_npc_move)
				{
					if (con._start == false)
					{
						// Starts the move with the condition's own qt_query_arrive as the arrival
						// callback. This branch never sets _complete, so the step stays open until
						// something outside this method sets it.
						mgr_quest.singleton.request_move(con._tf_group, con._e_friendship, new query_arrive_with_con(con.qt_query_arrive));
						con._start = true;
					}
					else
					{
						if (con._complete == false)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_create)
				{
					{
						// The create step spawns NPCs on a timer until _count reaches
						// _limit_count. Unlike most kinds it never calls check_rule_sub. Once the
						// count is reached it returns true unless _block is 1.
						bool check_complete = false;
						if (con._count >= con._limit_count)
						{
							check_complete = true;
						}
						else
						{
							if (con._keep_count > 0)
							{
								int kill_cnt = 0;

								if (con._keep_count <= kill_cnt)
								{
									check_complete = true;
								}
								else
								{
									check_complete = false;
								}
							}
						}


						if (check_complete == false)
						{
							// The spawn timer reuses _time and runs only while spawning is
							// incomplete. Example: with _interval_time 1.0 and _limit_count 3, a
							// spawn happens each time _time exceeds 1.0 and the timer is reset to
							// 0. On the call after the third spawn, _count is 3 and the step
							// finishes.
							con._time += Time.deltaTime;
						}

						if (check_complete == false && con._time > con._interval_time)
						{
							con._time = 0.0f;
							// _rnd selects the random-position spawn variant instead of
							// create_npc.
							if (con._rnd == false)
							{
								create_npc(con);
							}
							else
							{
								create_npc_rnd_pos(con);
							}

							con._count++;
						}

						if (check_complete == false)
						{
							continue;
						}

						if (con._block == 1)
						{
							continue;
						}


						return true;
					}
				}
				else if (con._type == e_qt_condi._e_complete_create)
				{
					bool check_complete = false;
					// Setup runs once, and only when _external_input is false. With external input
					// the setup is skipped entirely and _start stays false, so spawning relies on
					// the resource index and list as they were already set.
					if (con._external_input == false)
					{
						if (con._start == false)
						{
							// A non-default form remaps the enemy resource and spawn group from
							// the owner's quest form. A negative lookup result keeps the
							// configured values and logs.
							if (con._form != e_quest_form_type._default)
							{
								int res_idx = con._res_idx;
								int tf_group = con._tf_group;
								info_quest_form frm = _owner.get_form();
								if (null != frm)
								{
									int res_ret = frm.get_value_enemy_pos(con._form, ref res_idx, ref tf_group);
									if (res_ret > -1)
									{
										con._res_idx = res_idx;
										con._tf_group = tf_group;
									}
									else
									{
										Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, res_idx));
									}
								}
								else
								{
									Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
								}
							}

							// calc_package_prob fills the shared _lst_enemy_package with the
							// rolled enemy package. On failure the count is forced to the limit
							// and _is_loaded_all is set, so nothing spawns and the step goes
							// straight to its rule check.
							bool calc_ret = table_enemy.singleton.calc_package_prob(con._res_idx, ref _lst_enemy_package);
							if (calc_ret == false)
							{
								con._count = con._limit_count;
								con._is_loaded_all = true;
							}
							else
							{
								// Only the first _limit_count package entries are written into the
								// condition's resource slots, by position. Example: a limit of 2
								// with three entries fills slots 0 and 1 and drops the third.
								int item_index = 0;
								foreach (var item in _lst_enemy_package)
								{
									if (item_index < con._limit_count)
									{
										con.set_res_lst(item_index, item.info_enemy_id);
									}
									item_index++;
								}
							}

							// The quest manager's shared _lst_inst_create is emptied once per
							// setup, before this step's first spawn.
							mgr_quest.singleton._lst_inst_create.Clear();
							con._start = true;
						}
					}

					if (con._count >= con._limit_count)
					{
						check_complete = true;
					}

					if (check_complete == false)
					{
						con._time += Time.deltaTime;
					}

					if (check_complete == false && con._time > con._interval_time)
					{
						con._time = 0.0f;
						if (con._rnd == false)
						{
							create_npc(con);
						}
						else
						{
							create_npc_rnd_pos(con);
						}

						con._count++;
					}

					if (check_complete == false)
					{
						continue;
					}

					// Reaching the spawn count is not enough: the step also waits until
					// is_loaded_all reports true.
					if (con.is_loaded_all() == false)
					{
						continue;
					}

					// The friend team is built from _lst_comp_con once. The flag is cleared even
					// when no self control exists, so a missing control skips the build for good.
					if (con._build_active_team == true)
					{
						obj_control the_self_obj_con = mgr_obj.singleton.get_self_control();
						if (null != the_self_obj_con)
						{
							the_self_obj_con.build_friend_team(ref con._lst_comp_con);
						}
						con._build_active_team = false;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}
					if (can_finish == true)
					{
						return true;
					}
				}
				else if (con._type == e_qt_condi._e_check_npc)
				{
					continue;
				}
				else if (con._type == e_qt_condi._e_trigger)
				{
					if (con._start == false)
					{
						// Places a qt_trigger once, at the first entry of _lst_tf_index, so that
						// list must hold at least one entry. The form lookup replaces _tf_group
						// only when it returns 0 or more. The trigger receives the condition and
						// its query_enter callback, and this branch then only waits for _complete.
						int tf_group = con._tf_group;
						if (con._form != e_quest_form_type._default)
						{
							info_quest_form frm = _owner.get_form();
							if (null != frm)
							{
								tf_group = frm.get_value(con._form);
								if (tf_group > -1)
								{
									con._tf_group = tf_group;
								}
								else
								{
									Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, tf_group));
								}
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
							}
						}

						qt_trigger trg = mgr_quest.singleton.create_qt_trigger(con._res_idx, con._tf_group, con._lst_tf_index[0]);
						if (null != trg)
						{
							trg._condi = con;
							trg._query = new query_enter(con.query_enter);
						}
						con._start = true;

						// The trigger object is passed to add_delete only when creation succeeded.
						// _start is set either way, so a failed creation is not retried.
						if (null != trg) add_delete(trg.gameObject);
					}
					else
					{
						if (con._complete == false)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_portal)
				{
					if (con._start == false)
					{
						// Portal is the trigger step without a form lookup: _tf_group is used
						// exactly as configured.
						qt_trigger trg = mgr_quest.singleton.create_qt_trigger(con._res_idx, con._tf_group, con._lst_tf_index[0]);
						if (null != trg)
						{
							trg._condi = con;
							trg._query = new query_enter(con.query_enter);
						}
						con._start = true;

						if (null != trg) add_delete(trg.gameObject);
					}
					else
					{
						if (con._complete == false)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_trigger_dir)
				{
					if (con._start == false)
					{
						// The directional trigger also takes _code as its _set_value and uses
						// query_sel_dir as its callback.
						qt_trigger_dir trg = mgr_quest.singleton.create_qt_trigger_dir(con._res_idx, con._tf_group, con._lst_tf_index[0]);
						if (null != trg)
						{
							trg._set_value = con._code;
							trg._condi = con;
							trg._query = new query_sel_dir(con.query_sel_dir);
						}
						con._start = true;

						if (null != trg) add_delete(trg.gameObject);
					}
					else
					{
						if (con._complete == false)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_dialog)
				{
					if (con._start == false)
					{
						// A non-default form can replace the dialog resource index. The dialog
						// request is sent only when _cb_dgs_load is set. Without it, _start is
						// still set, nothing loads, and this branch never completes the step on
						// its own.
						int res_ret = -1;
						if (con._form != e_quest_form_type._default)
						{
							info_quest_form frm = _owner.get_form();
							if (null != frm)
							{
								res_ret = frm.get_value(con._form);
								if (res_ret > -1)
								{
									con._res_idx = res_ret;
								}
								else
								{
									Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, res_ret));
								}
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
							}
						}

						if (_cb_dgs_load != null)
						{
							mgr_dgs.singleton.request_dgs(con._res_idx, _cb_dgs_load, con);
						}

						con._start = true;
					}
					else
					{
						if (con._complete == false)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_interface)
				{
					if (con._start == false)
					{
						// Interface steps show or hide one UI element on the first visit: _delete
						// above 0 hides or removes it, 0 or less shows it. with_param marks the
						// kinds whose request carries callback_interface. Those leave _complete
						// unset, while all other kinds complete immediately.
						bool with_param = false;
						if (con._e_qt_interface == e_qt_interface._e_pl_skill_slot)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_skill_slot();
							}
							else
							{
								// The skill slot is shown only for the currently selected
								// character. With none selected nothing appears, but the step
								// still completes.
								if (null != mgr_input.singleton._con_seleted)
								{
									mgr_gui.singleton.request_skill_slot(mgr_input.singleton._con_seleted);
								}
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_bottom_left)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_hud_bottom_left();
							}
							else
							{
								mgr_gui.singleton.request_hud_bottom_left();
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_main)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_lobby_main();
							}
							else
							{
								mgr_gui.singleton.request_lobby_main();
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_current)
						{
							// The current-panel kind has only a hide action. With _delete 0 or
							// less it does nothing but still completes.
							if (con._delete > 0)
							{
								mgr_gui.singleton.request_finish_current_panel();
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_hud)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_hud();
							}
							else
							{
								mgr_gui.singleton.request_hud();
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_tut_hud_char)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_tut_hud_char();
							}
							else
							{
								mgr_gui.singleton.request_tut_hud_char();
								Debug.Log("qt trs main : " + con._e_qt_interface);
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_tut_notice)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_tut_notice();
							}
							else
							{
								mgr_gui.singleton.request_tut_notice(con._res_idx, con._time);
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_tut_arrow)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_tut_arrow(con._code);
							}
							else
							{
								mgr_gui.singleton.request_tut_arrow(con._code);
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_tut_click)
						{

							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_tut_click();
							}
							else
							{
								// When the step is tagged as the skill-slot tutorial and that
								// panel exists, the click guide is attached to the skill slot
								// panel. Otherwise it is requested without a target.
								var ret_tut_ui = mgr_gui.singleton.request_tut_click();
								if (con._e_qt_tut == e_qt_tutorial._e_pl_tut_skill_slot)
								{
									if (mgr_gui.singleton._pl_skill_slot != null)
									{
										ui_panel_base ref_pl = mgr_gui.singleton._pl_skill_slot;
										ret_tut_ui.set_info(ref_pl, con);
									}

								}
							}



						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_battle_msg)
						{
							// Battle message and PvP info ignore _delete, always issue their
							// request and wait on callback_interface.
							mgr_gui.singleton.request_battle_msg(con._code, new query_empty(con.callback_interface));
							with_param = true;
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_pvp_info)
						{
							mgr_gui.singleton.request_panel_pvp_info(new query_empty(con.callback_interface), con._res_idx);
							with_param = true;
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_boss_ui)
						{
							Debug.Log("^^^^^^^^^^^^^^^^^e_qt_interface._e_pl_boss_ui ");
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_hud_boss();
							}
							else
							{
								// The boss HUD is requested only when the quest has a boss.
								// Without one nothing shows, but the step completes.
								obj_container boss_con = mgr_quest.singleton.get_boss();
								if (null != boss_con)
								{
									Debug.Log(string.Format("boss {0}, {1}", boss_con.get_cid(), boss_con.get_avatar_name()));
									mgr_gui.singleton.request_hud_boss(boss_con);
								}
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_time)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_hud_time();
							}
							else
							{
								// The timer HUD waits for its callback only when shown. Hiding it
								// completes at once.
								mgr_gui.singleton.request_hud_time(new query_empty(con.callback_interface), con._boolean);
								with_param = true;
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_minimap)
						{
							// The minimap is requested with a null argument whatever _delete
							// holds.
							mgr_gui.singleton.request_hud_minimap(null);
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_block_ui)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.disappear_pl_block_ui();
							}
							else
							{
								mgr_gui.singleton.request_pl_block_ui();
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_fade)
						{
							// Fade reverses the usual sense of _delete: 0 or less fades in and
							// above 0 fades out, each over _time.
							if (con._delete <= 0)
							{
								mgr_gui.singleton.request_fade_in(null, con._time);
							}
							else
							{
								mgr_gui.singleton.request_fade_out(null, con._time);
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_view_hud)
						{
							if (con._delete > 0)
							{
								mgr_gui.singleton.active_hud_for_pd(false);
							}
							else
							{
								mgr_gui.singleton.active_hud_for_pd(true);
							}
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_view_main)
						{
						}
						else if (con._e_qt_interface == e_qt_interface._e_pl_load)
						{
							// _b_ctl_continue is set before request_finish, so the loading panel
							// already has the flag when it finishes. With no loading panel the
							// step still completes.
							if (null != mgr_gui.singleton._pl_load)
							{
								mgr_gui.singleton._pl_load._b_ctl_continue = true;
								mgr_gui.singleton._pl_load.request_finish();
							}
						}


						// Kinds flagged with_param leave _complete unset here, so the step stays
						// open after this call.
						if (with_param == false)
						{
							con._complete = true;
						}
						con._start = true;
					}
					else
					{
						if (con._complete == false)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_load_scene)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							// A _load_scene form takes the scene from the owner's form, and any
							// other form value uses _res_idx directly. Completion is left to the
							// query_scene callback. With no loader, nothing is requested, yet
							// _start is still set.
							if (con._form == e_quest_form_type._load_scene)
							{
								info_quest_form frm = _owner.get_form();
								if (null != frm)
								{
									mgr_loader.singleton.request_next_scene(frm.load_scene, new query_scene(con.query_scene));
								}
								else
								{
									Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
								}
							}
							else
							{
								mgr_loader.singleton.request_next_scene(con._res_idx, new query_scene(con.query_scene));
							}
						}
						con._start = true;
					}
					else
					{
						if (con._complete == false)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_player_pos)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							db_scene the_db = mgr_loader.singleton._db_scene;
							if (null != the_db)
							{
								// Resets the active team to its initial transform, then places
								// each team slot at the spawn group's positions. Here the form
								// result overrides only a local group and is not written back into
								// _tf_group.
								obj_control obj_self_con = mgr_obj.singleton.get_self_control();
								obj_self_con.set_active_team_init_transform();
								int tf_group = con._tf_group;

								if (con._form != e_quest_form_type._default)
								{
									info_quest_form frm = _owner.get_form();
									if (null != frm)
									{
										int res_ret = frm.get_value(con._form);
										if (res_ret > -1)
										{
											tf_group = res_ret;
										}
										else
										{
											Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, res_ret));
										}
									}
									else
									{
										Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
									}
								}

								// Slots 0 to 4 are read from the scene even if the self control is
								// missing, but positions are applied only when it exists.
								for (int j = 0; j < 5; ++j)
								{
									Transform tf_pos = the_db.get_team_pos(tf_group, j);
									if (null != obj_self_con)
									{
										obj_self_con.set_tf_active_team(tf_group, j, tf_pos);
									}
								}
							}
						}

						// Completes immediately, even when the loader or scene is missing and
						// nothing was placed.
						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_player_active)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							obj_control obj_self_con = mgr_obj.singleton.get_self_control();
							if (null != obj_self_con)
							{
								obj_self_con.set_eanble_active_team(con._boolean);
							}
						}

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (true == can_finish)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_player_state_ai)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							obj_control obj_self_con = mgr_obj.singleton.get_self_control();
							if (null != obj_self_con)
							{
								obj_self_con.change_state_ai(con._state);
							}
						}

						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_player_move_path)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							db_scene the_db = mgr_loader.singleton._db_scene;
							if (null != the_db)
							{
								// The form lookup writes back into _tf_group. Every slot of the
								// active team then gets a path move to its position in that group,
								// with qt_query_arrive as the arrival callback. The team is put on
								// layer_movable while moving. _complete is not set here, so the
								// step waits.
								int tf_group = con._tf_group;
								if (con._form != e_quest_form_type._default)
								{
									info_quest_form frm = _owner.get_form();
									if (null != frm)
									{
										tf_group = frm.get_value(con._form);
										if (tf_group > -1)
										{
											con._tf_group = tf_group;
										}
										else
										{
											Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, tf_group));
										}
									}
									else
									{
										Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
									}
								}

								obj_control obj_self_con = mgr_obj.singleton.get_self_control();
								for (int j = 0; j < 5; ++j)
								{
									Transform tf_pos = the_db.get_team_pos(con._tf_group, j);
									if (null != obj_self_con)
									{
										obj_self_con.request_move_dt_by_path(j, null, new query_arrive_with_con(con.qt_query_arrive), tf_pos);
									}
								}

								if (null != obj_self_con)
								{
									obj_self_con.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
								}
							}
						}

						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_change_state_ai)
				{
					if (con._start == false)
					{
						// Friend changes the AI state of the player's own characters and of
						// quest-side friends, while enemy changes only quest-side enemies. Any
						// other friendship value sets _start without _complete, so the step then
						// waits until something else completes it.
						if (con._e_friendship == e_friendship._e_friend)
						{
							mgr_obj.singleton.change_state_ai_self(con._state);
							mgr_quest.singleton.change_state_by_friendship(con._state, e_friendship._e_friend);
							con._complete = true;
						}
						else if (con._e_friendship == e_friendship._e_enemy)
						{
							Debug.Log(string.Format("{0}, {1}", con._type, con._e_friendship));
							mgr_quest.singleton.change_state_by_friendship(con._state, e_friendship._e_enemy);
							con._complete = true;
						}

						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_cam_pos)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							db_scene the_db = mgr_loader.singleton._db_scene;
							if (null != the_db)
							{
								// The camera index and the battle area index both come from the
								// same form value, and both are replaced only when it is 0 or
								// more.
								int cam_index = con._camera;
								int battle_index = con._battle_area;
								if (con._form != e_quest_form_type._default)
								{
									info_quest_form frm = _owner.get_form();
									if (null != frm)
									{
										cam_index = frm.get_value(con._form);
										battle_index = frm.get_value(con._form);

										if (cam_index > -1)
										{
											con._camera = cam_index;
											con._battle_area = battle_index;
										}
										else
										{
											Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, cam_index));
										}
									}
									else
									{
										Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
									}
								}
								// A look point for the camera index is preferred. Without one, the
								// scene camera is aimed at the battle area center. If either is
								// missing, the camera is left as it was.
								pd_look_game_point look_point = the_db.get_camera_info(con._camera);
								if (null != look_point)
								{
									mgr_loader.singleton._dh_cam.set_idx_switch_cam(con._camera);
									mgr_loader.singleton._dh_cam.setting_cam(look_point.gameObject.transform, look_point._tf_target.transform);
								}
								else
								{
									Camera the_camera = the_db.get_camera(con._camera);
									obj_battle_area the_battle = the_db.get_battle_area(con._battle_area);

									if (null != the_camera && null != the_battle)
									{
										mgr_loader.singleton._dh_cam.setting_cam(the_camera.gameObject.transform, the_battle._tf_center);
									}
								}


                                // When _boolean is set, _time is also applied as the camera's
                                // distance damping.
                                if(con._boolean == true)
                                {
                                    mgr_loader.singleton._dh_cam._dist_damping = con._time;
                                }
							}
						}

						// Completes whether or not the camera could be set.
						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_cam_force)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							// Forces the camera mode on or off by _boolean, and completes even
							// without a loader.
							mgr_loader.singleton._dh_cam.set_fc(con._boolean);
						}

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_cam_switch)
				{
					if (con._start == false)
					{
						if (null != mgr_loader.singleton)
						{
							db_scene the_db = mgr_loader.singleton._db_scene;
							if (null != the_db)
							{
								int cam_index = con._camera;
								int battle_index = con._battle_area;
								if (con._form != e_quest_form_type._default)
								{
									info_quest_form frm = _owner.get_form();
									if (null != frm)
									{
										cam_index = frm.get_value(con._form);
										battle_index = frm.get_value(con._form);
										if (cam_index > -1)
										{
											con._camera = cam_index;
											con._battle_area = battle_index;
										}
										else
										{
											Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, cam_index));
										}
									}
									else
									{
										Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
									}
								}



								// Uses the same lookup as the camera position step, but the camera
								// moves over _time and reports through callback_arrive. If neither
								// a look point nor a camera and battle area pair is found, no move
								// is scheduled and this branch never completes the step.
								pd_look_game_point look_point = the_db.get_camera_info(con._camera);
								if (null != look_point)
								{
									mgr_loader.singleton._dh_cam.set_idx_switch_cam(con._camera);
									mgr_loader.singleton._dh_cam.swich_cam(look_point.gameObject.transform, look_point._tf_target.transform, con._time, new query_empty(con.callback_arrive));
								}
								else
								{
									Camera the_camera = the_db.get_camera(con._camera);
									obj_battle_area the_battle = the_db.get_battle_area(con._battle_area);

									if (null != the_camera && null != the_battle)
									{
										mgr_loader.singleton._dh_cam.swich_cam(the_camera.gameObject.transform, the_battle._tf_center, con._time, new query_empty(con.callback_arrive));
									}
								}

							}
						}


						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_cam_follow)
				{
					if (false == con._start)
					{
						// Sets the follow-camera flag on the input manager from _boolean.
						mgr_input.singleton._b_follow_cam = con._boolean;

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_set_leader)
				{
					if (false == con._start)
					{
						obj_control the_con = mgr_obj.singleton.get_self_control();
						if (null != the_con)
						{
							// Selects the active team's leader, or its first member when there is
							// no leader. With neither, the active team's selection is reset
							// instead.
							obj_container leader = the_con.get_leader_active_team();
							if (null == leader)
							{
								leader = the_con.get_first_member_in_active_team();
							}

							if (null == leader)
							{
								the_con.rest_select_active_team();
							}
							else
							{
								mgr_input.singleton.select_player(leader);
							}
						}
						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_select_avatar)
				{
					if (false == con._start)
					{
						// A _code of 0 or less selects nothing. A positive _code is an avatar
						// index looked up through the GUI manager, and a missed lookup also
						// selects nothing.
						if (con._code > 0)
						{
							obj_container the_con = mgr_gui.singleton.get_avatar_by_idx(con._code);
							if (null != the_con)
							{
								mgr_input.singleton.select_player(the_con);
							}
						}
						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_input_active)
				{
					if (false == con._start)
					{
						// _boolean goes straight to set_lock_control, and the step completes in
						// the same call.
						mgr_input.singleton.set_lock_control(con._boolean);

						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_calc_fov_active)
				{
					if (false == con._start)
					{
						mgr_blackboard.singleton.set_calc_fov(con._boolean);

						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_player_ui_char_info)
				{
					if (false == con._start)
					{
						mgr_obj.singleton.view_hud_char_info(con._boolean);

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (true == can_finish)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_rim_alpha)
				{
					if (false == con._start)
					{
						mgr_quest.singleton.set_rim_alpha(con._alpha);

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_rim_color)
				{
					if (false == con._start)
					{
						mgr_quest.singleton.set_rim_color(con._color);

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_create_pvp)
				{
					bool check_complete = false;
					if (false == con._start)
					{
						// Team data slot 0 drives the spawn count. When it exists, the limit
						// becomes its team count. When it is missing, the count is forced to the
						// limit and loading is marked done, so nothing spawns and the step goes
						// straight to its rule check.
						qt_team_data data = mgr_quest.singleton.get_qt_team_data(0);
						if (null == data)		// team 정보없음..
						{
							con._count = con._limit_count;
							con._is_loaded_all = true;
						}
						else
						{
							con._limit_count = data.get_team_count();	// team count에 맞게 max_count를 조정한다.
						}

						if (con._form != e_quest_form_type._default)
						{
							int res_idx = con._res_idx;
							int tf_group = con._tf_group;
							info_quest_form frm = _owner.get_form();
							if (null != frm)
							{
								// The form remapping of enemy resource and spawn group works as in
								// the complete-create step.
								int res_ret = frm.get_value_enemy_pos(con._form, ref res_idx, ref tf_group);
								if (res_ret > -1)
								{
									con._res_idx = res_idx;
									con._tf_group = tf_group;
								}
								else
								{
									Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, res_idx));
								}
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
							}
						}

						con._start = true;
					}

					if(con._count >= con._limit_count)
					{
						check_complete = true;
					}

					if(check_complete == false)
					{
						con._time += Time.deltaTime;
					}

					// One PvP character is created each time the timer passes _interval_time,
					// until _count reaches the adjusted limit.
					if(check_complete == false && con._time > con._interval_time)
					{
						con._time = 0.0f;
						create_pvp_char(con);

						con._count++;
					}

					if(check_complete == false)
					{
						continue;
					}
		
					if(con.is_loaded_all() == false)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}
					if (can_finish == true)
					{
						return true;
					}
				}
				else if (con._type == e_qt_condi._e_production_cam)
				{
					if (false == con._start)
					{
						// Performs no action: the step is complete on the first visit and checks
						// its rule on the next call.
						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_pd_cam_pool)
				{
					if (false == con._start)
					{
						if (null != mgr_loader.singleton)
						{
							db_scene the_scene = mgr_loader.singleton._db_scene;
							if (null != the_scene)
							{
                                // Builds the production camera list from _lst_res with
                                // callback_pd_cam. When _reward is above 0, a skip panel wired to
                                // the same callback is also shown. Only a missing scene completes
                                // the step at once. Otherwise completion is left to that callback,
                                // and a missing loader leaves the step started but incomplete.
                                the_scene.build_pd_cam_list(new query_empty(con.callback_pd_cam), con._lst_res, con._boolean);
								if (con._reward > 0)
								{
									mgr_gui.singleton.request_pl_skip(new query_empty(con.callback_pd_cam));
								}
							}
							else
							{
								con._complete = true;
							}
						}
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_return_pd_cam)
				{
					if (false == con._start)
					{
                        Debug.Log("-------------------> e_qt_condi._e_return_pd_cam");
						if (null != mgr_loader.singleton)
						{
							db_scene the_scene = mgr_loader.singleton._db_scene;
							if (null != the_scene)
							{
                                the_scene.return_cam_prod();
							}
						}

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_delay_time)
				{
					if (false == con._start)
					{
						// The first visit only resets the clock, so counting starts on the next
						// call. Example: _time 2.0 at a steady 60 frames per second adds about
						// 0.0167 per call. The step completes on the first call where _t_cur
						// exceeds 2.0, about 120 calls later, and the rule check runs in that same
						// call.
						con._t_cur = 0.0f;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							con._t_cur += Time.deltaTime;
							if (con._t_cur > con._time)
							{
								con._complete = true;
							}
						}

						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_open_siege)
				{
					if (false == con._start)
					{
						if (null != mgr_loader.singleton)
						{
							db_scene the_scene = mgr_loader.singleton._db_scene;
							if (null != the_scene)
							{
								// Opens every siege index listed in _lst_res. A missing scene
								// opens nothing, but the step still completes.
								foreach (var siege_idx in con._lst_res)
								{
									the_scene.open_siege(siege_idx);
								}
							}
						}

						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_hidden_boss_hp)
				{
					if (false == con._start)
					{
						obj_container boss_con = mgr_quest.singleton.get_boss();
						if (null != boss_con)
						{
							Debug.Log(string.Format("boss {0}, {1}", boss_con.get_cid(), boss_con.get_avatar_name()));
							ui_panel_info ref_game_data = mgr_blackboard.singleton._save_pl_info;
							// Acts only when the saved panel info is of the hidden type. The
							// boss's max HP is then forced from _value and _value_1, and the boss
							// HP UI is refreshed with the resulting ratio. Without a boss, or with
							// another info type, the step still completes.
							if (ref_game_data._e_type == ui_panel_info.e_type._hidden)
							{
								boss_con.force_max_hp(ref_game_data._value, ref_game_data._value_1);
								mgr_gui.singleton.request_ui_boss_hp(boss_con, boss_con.get_hp_ratio());
							}
						}

						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_apply_skill)
				{
					if (false == con._start)
					{
						if (con._code > 0)
						{
							// _code is the enemy id of the caster and _res_idx that of the target.
							// _reward and _state go to apply_skill as its first and third
							// arguments. Nothing happens unless both characters are found, yet the
							// step completes.
							obj_container skill_injector = mgr_quest.singleton.get_enemy_by_enemy_id(con._code);
							obj_container skill_taker = mgr_quest.singleton.get_enemy_by_enemy_id(con._res_idx);

							if (null != skill_injector && null != skill_taker)
							{
								Debug.Log(string.Format("#################### {0}, {1}, {2}, {3}", con._type, con._state, skill_injector.get_enemy_data().info_id, skill_taker.get_enemy_data().info_id));
								skill_injector.apply_skill(con._reward, skill_taker, con._state);
							}
						}

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_next_transition)
				{
					if (false == con._start)
					{
						obj_quest obj = mgr_quest.singleton.get_active();
						if (null != obj)
						{
							// When the active quest accepts transition _code, it moves to qt_end.
							// A refused transition or missing quest leaves the state unchanged,
							// and the step completes in both cases.
							if (true == obj.set_transition(con._code))
							{
								obj.change_state(StateID.qt_end);
							}
						}

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_lock_helper)
				{
					if (false == con._start)
					{
						mgr_input.singleton._lock_helper = con._boolean;
						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_change_layer)
				{
					// The self control is fetched on every call, though only the first visit uses
					// it. Each layer sub kind maps to one named layer, and any other value changes
					// nothing.
					obj_control ctl = mgr_obj.singleton.get_self_control();
					if (false == con._start)
					{
						if (con._type_layer == e_sub_layer._e_char)
						{
							if (null != ctl)
							{
								ctl.request_change_layer_active_team(LayerMask.NameToLayer("layer_char"));
							}
						}
						else if (con._type_layer == e_sub_layer._e_enemy)
						{
							if (null != ctl)
							{
								ctl.request_change_layer_active_team(LayerMask.NameToLayer("layer_enemy"));
							}
						}
						else if (con._type_layer == e_sub_layer._e_movable)
						{
							if (null != ctl)
							{
								ctl.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
							}
						}

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_check_auto_play)
				{
					// This step spans at least three calls. The first only starts it. Later calls
					// read PLAY_AUTO_SKILL, where any value above 0 counts as on, until it matches
					// _boolean. The call after the match runs the rule check. Example: _boolean
					// true with the pref at 1 completes on the second call and may finish on the
					// third.
					if (false == con._start)
					{
						con._start = true;
					}
					else if (false == con._complete)
					{
						bool auto_skill = false;
						int play_auto_skill = PlayerPrefs.GetInt("PLAY_AUTO_SKILL", 0);
						if (play_auto_skill > 0)
						{
							auto_skill = true;
						}

						if (con._boolean == auto_skill)
						{
							con._complete = true;
						}

					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}

				}
				else if (con._type == e_qt_condi._e_boss_pd_cam)
				{
					if (false == con._start)
					{
						obj_container boss_con = mgr_quest.singleton.get_boss();
						if (null == boss_con)
						{
							con._complete = true;
							con._start = true;
						}
						else
						{
							// With a boss, callback_pd_cam goes to the boss's _cb_state and to a
							// skip panel, the boss is stored in _obj_con, and the boss enters its
							// appearance AI state. Completion is left to that callback. Without a
							// boss the step completes immediately.
							boss_con._cb_state = new query_empty(con.callback_pd_cam);
							con._obj_con = boss_con;

							boss_con.change_state_ai(StateID.ai_appearance);
							mgr_gui.singleton.request_pl_skip(new query_empty(con.callback_pd_cam));
							con._start = true;
						}

					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}
						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_play_ani)
				{
					// The first visit plays the animations, the second only marks the step
					// complete, and the third runs the rule check. Disabled entries are skipped.
					// Friend entries play on the player's own team and on living quest friends.
					// Enemy entries play only on living quest enemies.
					if (false == con._start)
					{
						con._start = true;
						foreach (var item in con._lst_ani_dat)
						{
							if (item.is_enable() == false)
							{
								continue;
							}

							if (item._type == e_friendship._e_friend)
							{
								obj_control the_con = mgr_obj.singleton.get_self_control();
								if(null != the_con)
								{
									the_con.play_ani_self(item._type_ani, item._index, item._mode, item._speed);
								}
								mgr_quest.singleton.play_ani_friendship_no_dead(e_friendship._e_friend, item._type_ani, item._index, item._mode, item._speed);
							}
							else if(item._type == e_friendship._e_enemy)
							{
								mgr_quest.singleton.play_ani_friendship_no_dead(e_friendship._e_enemy, item._type_ani, item._index, item._mode, item._speed);
							}
							
						}
					}
					else if (false == con._complete)
					{
						con._complete = true;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_move_path)
				{
					if (false == con._start)
					{
						con._start = true;
						// _count is reset to 0 as the moves start. A non-default form supplies one
						// group that overrides _tf_group in every enabled move entry. A lookup
						// below 0 leaves the entries as configured.
						con._count = 0;

						int tf_group = -1;
						if (con._form != e_quest_form_type._default)
						{
							info_quest_form frm = _owner.get_form();
							if (null != frm)
							{
								tf_group = frm.get_value(con._form);
								if (tf_group > -1)
								{
								}
								else
								{
									Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, tf_group));
								}
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
							}
						}

						obj_control obj_self_con = mgr_obj.singleton.get_self_control();
						foreach (var item in con._lst_move_dat)
						{
							if (item.is_enable() == false)
							{
								continue;
							}

							if (tf_group > -1)
							{
								item._tf_group = tf_group;
							}

							// Friend entries path-move each of the five team slots to the group's
							// positions and record each slot as respawn info. They then switch the
							// team to layer_movable and also move quest-side friends. Every move
							// gets qt_query_arrive as its arrival callback.
							if (item._type == e_friendship._e_friend)
							{
								if (null != mgr_loader.singleton)
								{
									db_scene the_db = mgr_loader.singleton._db_scene;
									if (null != the_db)
									{
										for (int j = 0; j < 5; ++j)
										{
											Transform tf_pos = the_db.get_team_pos(item._tf_group, j);
											if (null != obj_self_con)
											{
												obj_self_con.request_move_dt_by_path(j, null, new query_arrive_with_con(con.qt_query_arrive), tf_pos);
												obj_self_con.set_respawn_info(item._tf_group, j);
											}
										}

										if (null != obj_self_con)
										{
											obj_self_con.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
										}

										mgr_quest.singleton.request_move_path(item._tf_group, item._type, new query_arrive_with_con(con.qt_query_arrive));
									}
								}

							}
							else if (item._type == e_friendship._e_enemy)
							{
								// For enemies, request_move returns how many characters were sent,
								// and that number becomes the entry's limit.
								int count = mgr_quest.singleton.request_move(item._tf_group, item._type, new query_arrive_with_con(con.qt_query_arrive));
								item.set_limit(count);
							}
						}
					}
					else if (false == con._complete)
					{
						// This branch only waits for _complete; the path moves were given arrival
						// callbacks instead.
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_stop_game)
				{
					if (false == con._start)
					{
						if (con._boolean)
						{
							// Stopping while time is already frozen does not start the step. It
							// continues without setting _start and retries on every call until the
							// scale is above 0 again. Otherwise any camera shake tween is stopped
							// and time is frozen.
							if (Time.timeScale <= 0)
							{
								continue;
							}


							if (null != mgr_loader.singleton._dh_cam._orbit_cam)
							{
								iTween.Stop(mgr_loader.singleton._dh_cam._orbit_cam.gameObject, "shake");
							}

							Time.timeScale = 0.0f;
						}
						else
						{
							// Resuming follows the saved PLAY_SPEED_2X preference: above 0
							// restores the GUI's double-speed scale, otherwise the scale is set to
							// 1.0.
							int play_2x = PlayerPrefs.GetInt("PLAY_SPEED_2X", 0);
							if (play_2x > 0)
							{
								Time.timeScale = mgr_gui.singleton._val_2x;
							}
							else
							{
								Time.timeScale = 1.0f;
							}

						}


						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_fill_skill_cost)
				{
					if (false == con._start)
					{
						// Fills the skill cost for _code once, completing in the same call.
						mgr_gui.singleton.request_fill_skill_cost(con._code);
						con._start = true;
						con._complete = true;
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_check_info)
				{
					if (false == con._start)
					{
						// The owner's form is stored on the condition before polling, so
						// is_check_info can read it. Start, poll and rule check can all happen in
						// the same call.
						con._quest_form = _owner.get_form();

						con._start = true;
					}

					if (false == con._complete)
					{
						if (con.is_check_info() == true)
						{
							con._complete = true;
						}
						else
						{
							continue;
						}

					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}

					if (can_finish == true)
					{
						return true;
					}

				}
				else if (con._type == e_qt_condi._e_check_fill_cost)
				{
					if (false == con._start)
					{
						con._start = true;
					}

					if (false == con._complete)
					{
						// Polled on every call. The rule check runs in the same call that first
						// sees the cost filled.
						bool check_ret = mgr_gui.singleton.is_fill_skill_cost(con._code);
						if (true == check_ret)
						{
							con._complete = true;
						}
						else
						{
							continue;
						}

					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}

					if (can_finish == true)
					{
						return true;
					}
				}
				else if (con._type == e_qt_condi._e_check_use_skill)
				{
					if (false == con._start)
					{
						con._start = true;
					}

					if (false == con._complete)
					{
						// A skill-use permit is consumed: once enable_skill_use reports true, the
						// step completes and the permit for _code is switched off.
						bool check_ret = mgr_gui.singleton.enable_skill_use(con._code);
						if (true == check_ret)
						{
							con._complete = true;
							mgr_gui.singleton.set_enable_skill_use(con._code, false);
						}
						else
						{
							continue;
						}

					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}

					if (can_finish == true)
					{
						return true;
					}
				}

				else if (con._type == e_qt_condi._e_auto_skill)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						if (con._boolean == true)
						{
							// Persists the auto-skill choice as 1 or 0 under PLAY_AUTO_SKILL, the
							// key the auto-play check reads, then tells the GUI.
							PlayerPrefs.SetInt("PLAY_AUTO_SKILL", 1);
						}
						else
						{
							PlayerPrefs.SetInt("PLAY_AUTO_SKILL", 0);
						}

						mgr_gui.singleton.request_auto_skill(con._boolean);
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}

				else if (con._type == e_qt_condi._e_tut_next_trans)
				{
					if (false == con._start)
					{
						// Works like the next-transition step, but on the active tutorial quest.
						obj_quest obj = mgr_quest.singleton._active_tut;
						if (null != obj)
						{
							if (true == obj.set_transition(con._code))
							{
								obj.change_state(StateID.qt_end);
							}
						}

						con._complete = true;
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_wait_skill)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						// Sets skill waiting on the player's team and on every living quest enemy.
						// The shared _lst_temp is cleared before it is refilled.
						obj_control obj_self_con = mgr_obj.singleton.get_self_control();
						if (null != obj_self_con)
						{
							obj_self_con.request_skill_wait(con._boolean);
						}

						_lst_temp.Clear();

						mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_enemy, ref _lst_temp);
						foreach (var item in _lst_temp)
						{
							if (null == item)
							{
								continue;
							}

							item.request_skill_wait(con._boolean);
						}
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}

				else if (con._type == e_qt_condi._e_active_scene)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						// The step is marked complete before any lookup, so a missing scene or a
						// failed form lookup still completes it. With a form, the scene index
						// comes from the form, otherwise from _code.
						db_scene the_scene = mgr_loader.singleton._db_scene;
						if (null != the_scene)
						{
							if (con._form != e_quest_form_type._default)
							{
								int ret = -1;
								info_quest_form frm = _owner.get_form();
								if (null != frm)
								{
									ret = frm.get_value(con._form);
									if (ret > -1)
									{
										the_scene.set_active_scene(ret, con._boolean);
									}
									else
									{
										Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, ret));
									}
								}
								else
								{
									Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
								}
							}
							else
							{
								the_scene.set_active_scene(con._code, con._boolean);
							}

						}
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_remove_drop_eff)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						mgr_quest.singleton.clear_all_drop_item_eff();
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}

					}
				}

				else if (con._type == e_qt_condi._e_check_level_up)
				{
					if (false == con._start)
					{
						con._start = true;
					}
					else
					{
						if (false == con._complete)
						{
							// Compares the level saved before the battle with the current user
							// level, and ret is true only when the level rose. Example: saved 10
							// and current 11 give true, which completes a step whose _boolean is
							// true. A step with _boolean false keeps waiting in that case.
							bool ret = false;
							util_user_data.user_data new_data;
							new_data = new util_user_data.user_data();

							util_user_data.get_current_user_data(ref new_data);
							if (mgr_quest.singleton._prev_data_for_result._user_data._level < new_data._level)
							{
								ret = true;
							}

							if (ret == con._boolean)
							{
								con._complete = true;
							}
							else
							{
								// level up 이 실패함.. battle fail 후...
								continue;
							}
						}

						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}

				else if (con._type == e_qt_condi._e_visible_scene)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						// Turns the scene's render objects on or off by _boolean.
						db_scene the_scene = mgr_loader.singleton._db_scene;
						if (null != the_scene)
						{
							the_scene.set_active_render_obj(con._boolean);
						}
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_play_bgm)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						// With _boolean true, the music plays only if the quest has a boss. With
						// _boolean false, it plays unconditionally. A _delete of 0 passes true as
						// the second play_bgmusic argument, and any other value passes false.
						if (con._boolean == true)
						{
							obj_container boss_obj = mgr_quest.singleton.get_boss();
							if (null != boss_obj)
							{
								if (con._delete == 0)
								{
									mgr_sound.singleton.play_bgmusic(con._res_idx, true);
								}
								else
								{
									mgr_sound.singleton.play_bgmusic(con._res_idx, false);
								}
							}
						}
						else
						{
							if (con._delete == 0)
							{
								mgr_sound.singleton.play_bgmusic(con._res_idx, true);
							}
							else
							{
								mgr_sound.singleton.play_bgmusic(con._res_idx, false);
							}
						}
					}

					// No else wraps this wait, so start, completion and the rule check all happen
					// in the first call.
					if (false == con._complete)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}

					if (can_finish == true)
					{
						return true;
					}
				}

				else if (con._type == e_qt_condi._e_change_mtl)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						obj_control con_obj = mgr_obj.singleton.get_self_control();
						if (null != con_obj)
						{
							con_obj.request_change_mtl(con._boolean);
						}

						// The material flag is also stored on mgr_obj, whether or not a self
						// control exists.
						mgr_obj.singleton._b_change_mtl = con._boolean;

					}

					if (false == con._complete)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}

					if (can_finish == true)
					{
						return true;
					}
				}

				else if (con._type == e_qt_condi._e_return_active_team)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;
						obj_control con_obj = mgr_obj.singleton.get_self_control();
						if (null != con_obj)
						{
							// Returns the player's friends to the active team. Start, completion
							// and the rule check all happen in the first call.
							con_obj.return_friend_active_team();
						}

					}

					if (false == con._complete)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}

					if (can_finish == true)
					{
						return true;
					}
				}

				else if (con._type == e_qt_condi._e_kill_avatar)
				{
					if (false == con._start)
					{
						if (con._type_kill == e_sub_kill._e_all)		// 화면에 적이랑 나랑 다죽음~
						{
							// The shared _lst_req_temp is cleared before it is refilled, and
							// characters are killed only when the lookup reports true.
							_lst_req_temp.Clear();
							bool ret = mgr_quest.singleton.get_char_all_by_friendship(e_friendship._e_enemy, ref _lst_req_temp);
							if (ret == true)
							{
								for (int j = 0; j < _lst_req_temp.Count; ++j)
								{
									obj_container item = _lst_req_temp[j];
									if (null != item)
									{
										item.apply_dead();
									}
								}
							}

							obj_control the_ctrl = mgr_obj.singleton.get_self_control();
							if (null != the_ctrl)
							{
								obj_avatar_team team = the_ctrl.get_active_avatar_team();
								if (null != team)
								{
									team.apply_dead_all();
								}
							}
						}
						else if (con._type_kill == e_sub_kill._e_enemy_all)	// 화면에 적만 다 죽음~
						{
							_lst_req_temp.Clear();

							bool ret = mgr_quest.singleton.get_char_all_by_friendship(e_friendship._e_enemy, ref _lst_req_temp);
							if (ret == true)
							{
								for (int j = 0; j < _lst_req_temp.Count; ++j)
								{
									obj_container item = _lst_req_temp[j];
									if (null != item)
									{
										item.apply_dead();
									}
								}
							}
						}
						else if (con._type_kill == e_sub_kill._e_my_team)		// 화면에 내자신만 다죽음~
						{
							obj_control con_obj = mgr_obj.singleton.get_self_control();
							if (null != con_obj)
							{
								obj_avatar_team team = con_obj.get_active_avatar_team();
								if (null != team)
								{
									team.apply_dead_all();
								}
							}
						}

						// Any other kill sub kind kills nothing but still completes.
						con._complete = true;
						con._start = true;
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}

				else if (con._type == e_qt_condi._e_ui_dungeon_info_popup)
				{
					if (false == con._start)
					{
						// The popup is shown only if the scene table has an entry for _res_idx,
						// and the step completes either way.
						scene_info scene_info = table_scene.singleton.find_info(con._res_idx);
						if (null != scene_info)
						{
							mgr_gui.singleton.request_dungeon_info_popup_by_scene_info(scene_info);
						}
						con._complete = true;
						con._start = true;
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}


				else if (con._type == e_qt_condi._e_block)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;

						// A form value of 0 or more replaces _res_idx, and that block in the scene
						// is then set active or inactive by _boolean. Start, completion and the
						// rule check all happen in the first call.
						int ros_ret = -1;
						if (con._form != e_quest_form_type._default)
						{
							info_quest_form frm = _owner.get_form();
							if (null != frm)
							{
								ros_ret = frm.get_value(con._form);
								if (ros_ret > -1)
								{
									con._res_idx = ros_ret;
								}
								else
								{
									Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, ros_ret));
								}
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
							}
						}

						db_scene the_scene = mgr_loader.singleton._db_scene;
						if (null != the_scene)
						{
							the_scene.active_block(con._res_idx, con._boolean);
						}
					}

					if (false == con._complete)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}

					if (true == can_finish)
					{
						return true;
					}
				}

				else if (con._type == e_qt_condi._e_add_buff_stage_end)
				{
					if (false == con._start)
					{
						con._start = true;
						con._complete = true;

						// Applies stage-end buffs from the active quest's target list in three
						// passes over one shared list. Living enemies get ENEMY-target entries,
						// then living quest friends and living members of the player's active team
						// get PARTY-target entries. For each character, every target's _caster_cid
						// is set to that character's cid before its type is checked, so after the
						// passes each target holds the cid of the last character visited.
						_lst_add_buff_con.Clear();
						mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_enemy, ref _lst_add_buff_con);
						obj_quest ref_quest = mgr_quest.singleton.get_active();
						foreach (var item in _lst_add_buff_con)
						{
							if (null == item)
							{
								continue;
							}
							if (null != ref_quest)
							{
								info_quest ref_info_quest = ref_quest.get_info_quest();
								for (int j = 0; j < ref_info_quest._lst_target.Count; ++j)
								{
									ref_info_quest._lst_target[j]._caster_cid = item.get_cid();
									if (ref_info_quest._lst_target[j]._e_target == ZENVOVIA.e_target.ENEMY)
									{
										item.add_buff_target_by_quest(ref_info_quest._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END);
									}
								}
							}
						}

						_lst_add_buff_con.Clear();
						mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_friend, ref _lst_add_buff_con);
						foreach (var item in _lst_add_buff_con)
						{
							if (null == item)
							{
								continue;
							}
							if (null != ref_quest)
							{
								info_quest ref_info_quest = ref_quest.get_info_quest();
								for (int j = 0; j < ref_info_quest._lst_target.Count; ++j)
								{
									ref_info_quest._lst_target[j]._caster_cid = item.get_cid();
									if (ref_info_quest._lst_target[j]._e_target == ZENVOVIA.e_target.PARTY)
									{
										item.add_buff_target_by_quest(ref_info_quest._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END);
									}
								}
							}
						}

						_lst_add_buff_con.Clear();
						obj_control the_obj_self = mgr_obj.singleton.get_self_control();
						obj_avatar_team team = the_obj_self.get_active_avatar_team();
						if (null != team)
						{
							team.get_team_members_no_dead(ref _lst_add_buff_con);
							foreach (var item in _lst_add_buff_con)
							{
								if (null == item)
								{
									continue;
								}
								if (null != ref_quest)
								{
									info_quest ref_info_quest = ref_quest.get_info_quest();
									for (int j = 0; j < ref_info_quest._lst_target.Count; ++j)
									{
										ref_info_quest._lst_target[j]._caster_cid = item.get_cid();
										if (ref_info_quest._lst_target[j]._e_target == ZENVOVIA.e_target.PARTY)
										{
											item.add_buff_target_by_quest(ref_info_quest._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END);
										}
									}
								}
							}
						}
						// The shared list is emptied at the end, so it holds no characters between
						// calls.
						_lst_add_buff_con.Clear();
					}
					else if (false == con._complete)
					{
						continue;
					}
					else
					{
						bool can_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (can_finish == true)
						{
							return true;
						}
					}
				}
				else if (con._type == e_qt_condi._e_create_tvt)
				{
					bool check_complete = false;
					if (false == con._start)
					{
						// Enemy teams take their size from the team data at _res_idx. Friendly
						// teams switch the player's PvP team to _res_idx and take its member
						// count. A missing source forces the count to the limit and marks loading
						// done, so nothing spawns. These lookups use _res_idx before the form
						// below may replace it.
						if (con._e_friendship == e_friendship._e_enemy) 
						{
							qt_team_data data = mgr_quest.singleton.get_qt_team_data(con._res_idx);
							if (null == data)		// team 정보없음..
							{
								con._count = con._limit_count;
								con._is_loaded_all = true;
							}
							else
							{
								con._limit_count = data.get_team_count();	// team count에 맞게 max_count를 조정한다.
							}
						}
						else if (con._e_friendship == e_friendship._e_friend)
						{
							obj_control ctl = mgr_obj.singleton.get_self_control();
							if (null == ctl) 
							{
								con._count = con._limit_count;
								con._is_loaded_all = true;
							}
							else
							{
								ctl.set_pvp_team_change(con._res_idx);
								con._limit_count = ctl.get_pvp_team_member_count(con._res_idx);
							}
						}

						if (con._form != e_quest_form_type._default)
						{
							int res_idx = con._res_idx;
							int tf_group = con._tf_group;
							info_quest_form frm = _owner.get_form();
							if (null != frm)
							{
								int res_ret = frm.get_value_enemy_pos(con._form, ref res_idx, ref tf_group);
								if (res_ret > -1)
								{
									con._res_idx = res_idx;
									con._tf_group = tf_group;
								}
								else
								{
									Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, res_idx));
								}
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
							}
						}

						con._start = true;
					}

					if (con._count >= con._limit_count)
					{
						check_complete = true;
					}

					if (check_complete == false)
					{
						con._time += Time.deltaTime;
					}

					if (check_complete == false && con._time > con._interval_time)
					{
						con._time = 0.0f;
						// Each interval creates one character for the chosen side. A friendship
						// other than enemy or friend creates nothing but still advances _count.
						if (con._e_friendship == e_friendship._e_enemy)
						{
							create_team_pvp_char(con);
						}
						else if (con._e_friendship == e_friendship._e_friend)
						{
							create_team_pvp_my_char(con);
						}

						con._count++;
					}

					if (check_complete == false)
					{
						continue;
					}

					if (con.is_loaded_all() == false)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}
					if (can_finish == true)
					{
						return true;
					}
				}
				else if (con._type == e_qt_condi._e_check_win_tvt)
				{
					// The win test runs on every call, and the step completes on the first call
					// where its result equals _boolean. _boolean true waits for a win and false
					// for a non-win. Nothing here clears _complete once it is set.
					bool is_check_enemy_team = is_win_team_pvp(con._e_friendship, con._res_idx);
					if (false == con._start)
					{
						// Victory is evaluated each frame (above).
						if(is_win_team_pvp(con._e_friendship, con._res_idx) == false)
						{
							// defeat battle..
						}
						else
						{
							// win battle..
							is_check_enemy_team = true;
						}

						con._start = true;
					}

					if(con._boolean == is_check_enemy_team)
					{
						// win or defeat success..
						con._complete = true;
					}

					if (false == con._complete)
					{
						continue;
					}
					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}
					if (can_finish == true)
					{
						return true;
					}
				}
				else if (con._type == e_qt_condi._e_clear_tvt)
				{
					bool check_complete = false;
					if (false == con._start)
					{
						// Clears the PvP team at _res_idx on the chosen side. Start, completion
						// and the rule check all happen in the first call.
						if (con._e_friendship == e_friendship._e_enemy)
						{
							mgr_quest.singleton.clear_team_pvp_by_idx(con._res_idx);
						}
						else if (con._e_friendship == e_friendship._e_friend)
						{
							obj_control ctl = mgr_obj.singleton.get_self_control();
							if (null != ctl)
							{
								ctl.clear_team_pvp_by_idx(con._res_idx);
							}
						}

						con._complete = true;
						con._start = true;
					}

					if (false == con._complete)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}
					if (can_finish == true)
					{
						return true;
					}
				}
				else if(con._type == e_qt_condi._e_create_crusader)
				{
					bool check_complete = false;
					obj_avatar_team team = null;
					if(false == con._start)
					{
						// The limit is the number of living members: the enemy crusader team for
						// enemies, the player's active team for friends. A missing team or control
						// forces the count to the limit and marks loading done.
						if(con._e_friendship == e_friendship._e_enemy)
						{
							team = mgr_quest.singleton._team_enemy_crusader;
							if (null == team)		// team 정보없음..
							{
								con._count = con._limit_count;
								con._is_loaded_all = true;
							}
							else
							{
								con._limit_count = team.get_count_no_dead();	// team count에 맞게 max_count를 조정한다.
							}
						}
						else if(con._e_friendship == e_friendship._e_friend)
						{
							obj_control ctl = mgr_obj.singleton.get_self_control();
							if (null == ctl)
							{
								con._count = con._limit_count;
								con._is_loaded_all = true;
							}
							else
							{
								con._limit_count = ctl.get_count_active_team_no_dead();	// team count에 맞게 max_count를 조정한다.
							}
						}

						if(con._form != e_quest_form_type._default)
						{
							int res_idx = con._res_idx;
							int tf_group = con._tf_group;
							// frm_ret starts at 1, so for friends the group from get_value is
							// stored directly and _res_idx is kept. For enemies
							// get_value_enemy_pos decides, and a negative result keeps both
							// configured values.
							int frm_ret = 1;
							info_quest_form frm = _owner.get_form();
							if(null != frm)
							{
								tf_group = frm.get_value(con._form);
								if(con._e_friendship == e_friendship._e_enemy)
								{
									frm_ret = frm.get_value_enemy_pos(con._form, ref res_idx, ref tf_group);
								}
								if(frm_ret > -1)
								{
									con._res_idx = res_idx;
									con._tf_group = tf_group;
								}
								else
								{
									Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, res_idx));
								}
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
							}
						}

						con._start = true;
					}

					if(con._count >= con._limit_count)
					{
						check_complete = true;
					}

					if(check_complete == false)
					{
						con._time += Time.deltaTime;
					}

					if(check_complete == false && con._time > con._interval_time)
					{
						con._time = 0.0f;
						if (con._e_friendship == e_friendship._e_enemy)
						{
							// Each interval creates one crusader for the chosen side, and _count
							// advances even when neither side matches.
							create_crusader_char(con);
						}
						else if (con._e_friendship == e_friendship._e_friend)
						{
							create_crusader_my_char(con);
						}

						con._count++;
					}

					if(check_complete == false)
					{
						continue;
					}

					if(con.is_loaded_all() == false)
					{
						continue;
					}

					bool can_finish = check_rule_sub(con);
					if (con._block == 1)
					{
						continue;
					}
					if (can_finish == true)
					{
						return true;
					}
				}


				else if (con._type == e_qt_condi._e_cam_orbit)
				{
					if (false == con._start)
					{
						if (null != mgr_loader.singleton)
						{
							db_scene the_db = mgr_loader.singleton._db_scene;
							if (null != the_db)
							{
								int cam_index = con._camera;
								int battle_index = con._battle_area;
								if (con._form != e_quest_form_type._default)
								{
									info_quest_form frm = _owner.get_form();
									if (null != frm)
									{
										cam_index = frm.get_value(con._form);
										battle_index = frm.get_value(con._form);
										if (cam_index > -1)
										{
											con._camera = cam_index;
											con._battle_area = battle_index;
										}
										else
										{
											Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", con._type, con._form, cam_index));
										}
									}
									else
									{
										Debug.Log(string.Format("{0}, {1} is not exist quest form", con._type, con._form));
									}
								}

								// Orbit limits are set only from a look point. Unlike the camera
								// position step there is no camera fallback, and the step
								// completes either way.
								pd_look_game_point look_point = the_db.get_camera_info(con._camera);
								if (null != look_point)
								{
									mgr_loader.singleton._dh_cam.switch_orbit_cam_min_max(look_point.gameObject.transform, look_point._tf_target.transform);
								}
							}
						}


						con._start = true;
						con._complete = true;
					}
					else
					{
						if (false == con._complete)
						{
							continue;
						}

						bool check_finish = check_rule_sub(con);
						if (con._block == 1)
						{
							continue;
						}

						if (check_finish == true)
						{
							return true;
						}
					}
				}
				else if(con._type == e_qt_condi._e_view_ui_stop)
				{
					if(false == con._start)
					{
						if(null != mgr_gui.singleton._pl_hud_reward)
						{
							ui_panel_hud_reward ref_ui = mgr_gui.singleton._pl_hud_reward;
							if(null != ref_ui._ui_stop)
							{
								// Shows or hides the stop widget on the reward HUD by _boolean. If
								// the HUD or the widget is missing, the step still completes.
								ref_ui._ui_stop.SetActive(con._boolean);
							}
						}

						con._start = true;
						con._complete = true;
					}
					else
					{
						if(false == con._complete)
						{
							continue;
						}

						bool can_finish = check_rule_sub(con);
						if(con._block == 1)
						{
							continue;
						}

						if(can_finish == true)
						{
							return true;
						}
					}
				}
			}
		}

		// No condition finished on this call.
		return false;
	}
}
