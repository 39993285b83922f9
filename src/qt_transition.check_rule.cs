/*
 * Decides, one pass per call, whether a quest transition may fire by walking its list of qt_condi
 * entries in order. Each entry is a small state machine over its _start and _complete flags. The
 * first visit runs the entry's side effect, such as spawning, UI, camera, input, time scale or
 * scene changes, often handing out callbacks. Later visits poll or wait for _complete. A complete
 * entry then goes through check_rule_sub and its _block value. Spawn and delay timers add
 * Time.deltaTime, so the method must be called repeatedly, once per frame, for them to advance.
 */
using UnityEngine;

public partial class qt_transition : MonoBehaviour
{	
	/// <summary>
	/// Runs one pass over _condi in array order. The pass stops at the first entry that passes
	/// check_rule_sub (or an entry-specific test) and is not blocked, and returns true. Entries
	/// after it get no visit in that call, so their first-visit side effects wait. Entries seen for
	/// the first time act on that visit and usually need a later call before they can return true.
	/// Returns false when the skill lock is on or when the pass ends without a success.
	/// </summary>
	public bool check_rule()
	{
		// While _prod_skill_lock is set, no entry is visited at all. No side effects start, no
		// timers accumulate and the transition cannot fire, even with an empty _condi.
		if(mgr_input.singleton._prod_skill_lock)
			return false;

		int l_count = _condi.Length;
		// An empty condition array makes the transition pass on every call, as long as the lock
		// above is off.
		if(l_count == 0)
			return true;

		// Each branch ends in one of three ways: continue (entry not ready, or blocked), return
		// true (the transition fires), or falling off the end of the branch, which also moves on
		// to the next entry. _start and _complete live on the qt_condi objects, so progress
		// carries over from one call to the next.
		for(int i = 0; i < l_count; i++)
		{
			qt_condi l_condi = _condi[i];
			// Hunt entries are polled on every call and have no _start phase. The count sub-types
			// compare a kill count with _limit_count. The my_team, enemy_all, siege and
			// siege_my_team sub-types instead set l_b_check_count and decide with the yes/no flag
			// l_b_con.
			if(l_condi._type == e_qt_condi._e_hunt)
			{
				// Kill count for the count sub-types. It stays 0 for sub-types matched by no
				// branch, which then pass only when _limit_count is 0 or less.
				int l_condi_count = 0;
				bool l_b_con = false;

				bool l_b_check_count = false;
				if(l_condi._type_hunt == e_sub_hunt._e_kill_count)
				{
					// Counts come from this transition's own _cnt_enemy or _cnt_friend counters. A
					// friendship other than enemy or friend leaves the count at 0.
					if(l_condi._e_friendship == e_friendship._e_enemy)
					{
						l_condi_count = _cnt_enemy;
					}
					else if(l_condi._e_friendship == e_friendship._e_friend)
					{
						l_condi_count = _cnt_friend;
					}
				}
				else if(l_condi._type_hunt == e_sub_hunt._e_kill_target)
				{
					// Target kills are read from the perform_result recorded for this condition's
					// type and _code.
					perform_result l_pr = get_perform_result(l_condi._type, l_condi._code);

					// A _limit_count of 0 or less returns true at once. This happens before the
					// null test, check_rule_sub and _block are consulted, so even a blocked entry
					// fires here.
					if(l_condi._limit_count <= 0)
					{
						return true;
					}
					else if(l_pr == null)
					{
						// No result has been recorded yet for this target, so the entry is not
						// satisfied in this call.
						continue;
					}
					else
					{
						l_condi_count = l_pr._count;
					}					
				}
				else if(l_condi._type_hunt == e_sub_hunt._e_my_team)
				{
					// The flag sub-types start here. l_b_con stays false unless the named group is
					// found and wiped out.
					l_b_check_count = true;

					obj_control l_self = mgr_obj.singleton.get_self_control();
					if(null != l_self)
					{
						obj_avatar_team l_team = l_self.get_active_avatar_team();
						if(null != l_team)
						{
							// Passes only when the local player's controller and its active avatar
							// team both exist and is_dead_all reports true. A missing controller
							// or team counts as not yet wiped out.
							if(l_team.is_dead_all())
							{
								l_b_con = true;
							}
						}
					}
				}
				else if(l_condi._type_hunt == e_sub_hunt._e_enemy_all)
				{
					l_b_check_count = true;

					// A crusader enemy team takes precedence when present. Only its wipe-out is
					// tested, and is_dead_all_enemy is not consulted.
					if(null != mgr_quest.singleton._team_enemy_crusader)
					{
						if(mgr_quest.singleton._team_enemy_crusader.is_dead_all())
						{
							l_b_con = true;
						}
					}
					else if(mgr_quest.singleton.is_dead_all_enemy())
					{
						l_b_con = true;
					}
				}
				else if(l_condi._type_hunt == e_sub_hunt._e_siege)
				{
					l_b_check_count = true;

					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
							// l_b_con starts true, and the first listed siege that has not
							// collapsed clears it, so every id in _lst_res must have collapsed. An
							// empty _lst_res passes as soon as the loader and scene exist.
							l_b_con = true;

							foreach(int l_res in l_condi._lst_res)
							{
								if(!l_scene.is_collapse_siege(l_res))
								{
									l_b_con = false;
									break;
								}
							}
						}
					}
				}
				else if(l_condi._type_hunt == e_sub_hunt._e_siege_my_team)
				{
					l_b_check_count = true;

					//	나의 팀이 거점에서 전멸
					obj_control l_self = mgr_obj.singleton.get_self_control();
					if(null != l_self)
					{
						// Starts true and is cleared when is_dead_all_siege_team reports false. A
						// missing controller leaves it false.
						l_b_con = true;
						if(!l_self.is_dead_all_siege_team())
						{
							l_b_con = false;
						}
					}
				}

				// Flag sub-types skip the count test. Count sub-types continue while _limit_count
				// exceeds the count: with a limit of 5, four kills continue and five or more go on
				// to check_rule_sub.
				if(l_b_check_count)
				{
					if(!l_b_con)
					{
						continue;
					}
				}
				else if(l_condi._limit_count > l_condi_count)
				{
					continue;
				}

				// check_rule_sub runs for every satisfied hunt entry. A _block of 1 only stops the
				// return, and only after the check.
				bool l_check = check_rule_sub(l_condi);
				if(l_check)
				{
					if(l_condi._block == 1)
						continue;

					Debug.Log(string.Format(" e_qt_condi._e_hunt complete"));
					return true;
				}			
			}
			else if(l_condi._type == e_qt_condi._e_ui_tutorial)
			{
				// UI tutorial steps are resolved on every call while _complete is false. Each step
				// picks the panel the tutorial index panel should point at; that panel is then
				// handed over, or the index panel is closed. Only the none step, a finished
				// shop_drag step and the lobby_menu step set _complete in this method. Every other
				// step repeats this lookup on each call until _complete becomes true.
				if(!l_condi._complete)
				{
                    // l_ui_panel stays null for steps with no target panel or when the lookup
                    // finds nothing. l_b_request records whether a target was found.
                    ui_panel_base l_ui_panel = null;
                    bool l_b_request = false;

                    // The none step completes at once and shows no UI.
                    if( e_qt_tutorial._e_pl_tut_none == l_condi._e_qt_tut )
                    {
                        // progressive
                        l_condi._start	    = true;
                        l_condi._complete   = true;
                        // continue skips the index panel handling and check_rule_sub for this
                        // call. The next call passes the !_complete guard and reaches
                        // check_rule_sub below.
                        continue;
                    }
                    else if( e_qt_tutorial._e_pl_tut_skill_slot == l_condi._e_qt_tut )
                    {
                        // Each step below looks up one panel by its type name. Several steps share
                        // a panel; for example, the gacha_back, gacha_premium, gacha_normal and
                        // shop_back steps all point at ui_panel_shop_new. A null lookup result
                        // leads to request_finish on the index panel below.
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_hud_top_left.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_lobby_shop == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_bottom_right.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_gacha == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_shop_hero.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_gacha_back == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_gacha_result_close == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_shop_result.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_gacha_premium == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_gacha_normal == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_shop_back == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_shop_new.type_name() );
                    }

                    else if(e_qt_tutorial._e_pl_tut_gacha_buy == l_condi._e_qt_tut)
                    {
                        l_ui_panel	= mgr_gui.singleton.get_ui_pl(ui_panel_socket_buy_popup.type_name());
                    }
                    else if(e_qt_tutorial._e_pl_tut_gacha_buy_back == l_condi._e_qt_tut)
                    {
                        l_ui_panel	= mgr_gui.singleton.get_ui_pl(ui_panel_gacha_result.type_name());
                    }

                    else if( e_qt_tutorial._e_pl_tut_hero_admin == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_top_right.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_hero_info == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_own_avatar.type_name() );
                    }
                    else if(e_qt_tutorial._e_pl_tut_hero_growup_select == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
                    }
                    else if(e_qt_tutorial._e_pl_tut_hero_growup_start == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
                    }
                    else if(e_qt_tutorial._e_pl_tut_hero_growup_success == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_success.type_name());
                    }
                    else if(e_qt_tutorial._e_pl_tut_hero_growup_back == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
                    }
                    else if(e_qt_tutorial._e_pl_tut_hero_enchant_success == l_condi._e_qt_tut)
                    {
                    }
                    else if( e_qt_tutorial._e_pl_tut_hero_select_party == l_condi._e_qt_tut )
                    {
                        // The two party steps only report a deprecation error. Like the empty
                        // hero_enchant_success and dungeon_friends branches, they leave l_ui_panel
                        // null, so an open index panel is told to finish.
                        log_reporter.ReportError("deprecated");
                    }
                    else if( e_qt_tutorial._e_pl_tut_hero_add_party == l_condi._e_qt_tut )
                    {
                        log_reporter.ReportError("deprecated");
                    }
                    else if( e_qt_tutorial._e_pl_tut_hero_back == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_own_avatar.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_dungeon == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_bottom_left.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_dungeon_friends == l_condi._e_qt_tut )
                    {
                    }
                    else if( e_qt_tutorial._e_pl_tut_dungeon_result == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_result.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_item_admin == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_top_right.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_item_info == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_own_item.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_item_equip == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_own_item_detail.type_name() );
                    }
                    else if(e_qt_tutorial._e_pl_tut_item_equip_select == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_equip_by_item.type_name());
                    }
                    else if( e_qt_tutorial._e_pl_tut_item_back == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_own_item.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_team_admin == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_lobby_top_right.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_team_back == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_team_new.type_name() );
                    }
                    else if(e_qt_tutorial._e_pl_tut_team_recommend_party == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
                    }
                    else if(e_qt_tutorial._e_pl_tut_team_save_party == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
                    }
                    else if(e_qt_tutorial._e_pl_tut_team_hero_select == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
                    }

					else if( e_qt_tutorial._e_pl_tut_shop_drag == l_condi._e_qt_tut )
					{
                        // The drag step completes once the shop panel reports the drag finished;
                        // until then on_tut_drag is called again on every call. Without a shop
                        // panel nothing happens here, and with l_ui_panel null an open index panel
                        // is finished below.
                        if(null != mgr_gui.singleton._pl_shop)
                        {
                            if(mgr_gui.singleton._pl_shop.is_tut_dragfinish())
                            {
                                l_condi._start = true;
                                l_condi._complete = true;

                                // Skips the index panel handling and check_rule_sub for this call,
                                // as the none step does.
                                continue;
                            }
                            else
                            {
                                mgr_gui.singleton._pl_shop.on_tut_drag();
                            }
                        }
					}

                    else if(e_qt_tutorial._e_pl_tut_hero_info_back == l_condi._e_qt_tut)
                    {
                        l_ui_panel = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_information_new.type_name());
                    }

                    else if( e_qt_tutorial._e_pl_tut_user_levelup_back == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_user_levelup.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_dungeon_select_back == l_condi._e_qt_tut
                        ||   e_qt_tutorial._e_pl_tut_dungeon_select == l_condi._e_qt_tut
                        )
                    {
                        // Two steps share each of these panels. select and select_back use the
                        // world map; list and back use the local map.
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_world_map_new.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_dungeon_back == l_condi._e_qt_tut
                        ||   e_qt_tutorial._e_pl_tut_dungeon_list == l_condi._e_qt_tut
						)
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_local_map.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_dungeon_info_ready == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_dungeon_ready.type_name() );
                    }
					else if( e_qt_tutorial._e_pl_tut_dungeon_make_party == l_condi._e_qt_tut )
					{
						l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_team_new.type_name() );
					}
                    else if( e_qt_tutorial._e_pl_tut_dungeon_ready_start == l_condi._e_qt_tut
						|| e_qt_tutorial._e_pl_tut_dungeon_ready_friend == l_condi._e_qt_tut
						)
                    {
						l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_team_new.type_name() );
                    }

                    else if( e_qt_tutorial._e_pl_tut_episode_select_back == l_condi._e_qt_tut
                        ||   e_qt_tutorial._e_pl_tut_episode_select == l_condi._e_qt_tut
                        )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_episode_map.type_name() );
                    }
                    else if( e_qt_tutorial._e_pl_tut_episode_group_popup == l_condi._e_qt_tut )
                    {
                        l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_episode_popup.type_name() );
                    }
					else if( e_qt_tutorial._e_pl_tut_lobby_menu == l_condi._e_qt_tut )
					{
						// _code 0 hides the lobby main panel, and any other value shows it. The
						// step completes here but does not continue. It still runs the index panel
						// handling with a null panel, which closes an open index panel, and
						// reaches check_rule_sub in this same call.
						if(l_condi._code == 0)
						{
							mgr_gui.singleton.active_lobby_main(false);
						}
						else
						{
							mgr_gui.singleton.active_lobby_main(true);
						}

						l_condi._start	  = true;
						l_condi._complete = true;
					}

                    else if( e_qt_tutorial._e_pl_tut_hero_admin_back == l_condi._e_qt_tut
						|| e_qt_tutorial._e_pl_tut_hero_skill == l_condi._e_qt_tut
						|| e_qt_tutorial._e_pl_tut_hero_skill_levelup == l_condi._e_qt_tut
						|| e_qt_tutorial._e_pl_tut_hero_enchant_rune == l_condi._e_qt_tut
						|| e_qt_tutorial._e_pl_tut_hero_growup == l_condi._e_qt_tut
						|| e_qt_tutorial._e_pl_tut_hero_enchant == l_condi._e_qt_tut
						|| e_qt_tutorial._e_hero_select == l_condi._e_qt_tut
						)
                    {
						// Seven hero-related steps, including _e_hero_select, all point at
						// ui_panel_avatar_info.
						l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_avatar_info.type_name() );
                    }
					else if( e_qt_tutorial._e_pl_tut_hero_enchant_rune_equip == l_condi._e_qt_tut )
					{
						l_ui_panel  = mgr_gui.singleton.get_ui_pl( ui_panel_combine_item.type_name() );
					}
                        

                    // select

                    if(null != l_ui_panel)
                    {
                        l_b_request = true;
                    }

                    // The lookup result is cast to ui_panel_tuto_index. A null result means no
                    // index panel is open yet.
                    ui_panel_tuto_index l_panel_tuto_index = 
                        (ui_panel_tuto_index)mgr_gui.singleton.get_ui_pl( ui_panel_tuto_index.type_name() );

                    // A found target panel is handed, together with this condition, to the index
                    // panel. When no index panel exists, one is created through request_tuto_ui
                    // first.
                    if(true == l_b_request)
                    {
                        if( null != l_panel_tuto_index )
                        {
                            l_panel_tuto_index.set_info( l_ui_panel, l_condi );
                        }
                        else
                        {
                            l_panel_tuto_index = mgr_gui.singleton.request_tuto_ui();
                            l_panel_tuto_index.set_info( l_ui_panel, l_condi );
                        }
                    }
                    else
                    {
                        if(null != l_panel_tuto_index)
                        {
                            // There is no target this call: an open index panel is finished, and a
                            // missing one needs nothing.
                            l_panel_tuto_index.request_finish();
                        }
                    }
				}

				// Reached both by entries completed in an earlier call and by steps completed
				// above in this call.
				if(!l_condi._complete)
				{
					continue;
				}

				// check_rule_sub runs before the _block test. A blocked entry is skipped whatever
				// the check returns.
				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_act_tutorial)
			{
				// The first visit performs the tutorial action. The selectchar, selectdragtchar,
				// selectclicktchar and clickskill actions instead continue while the prologue
				// manager reports them unfinished. This leaves _start false, so the test repeats
				// on the next call. Every other action, including values matched by no branch,
				// runs once and is marked started and complete.
				if(!l_condi._start)
				{
					//	start
					if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_start)
					{
						// start and end switch the prologue manager's tutorial mode on and off.
						mgr_prologue.singleton.set_Tutorial(true);
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_end)
					{
						mgr_prologue.singleton.set_Tutorial(false);
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectchar)
					{
						if(!mgr_prologue.singleton.is_selectChar())
						{
							//	미완료
							continue;
						}
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectdragtchar)
					{
						if(!mgr_prologue.singleton.is_selectDragChar())
						{
							continue;
						}
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectclicktchar)
					{
						if(!mgr_prologue.singleton.is_selectClickChar())
						{
							continue;
						}
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_clickskill)
					{
						if(!mgr_prologue.singleton.is_clickSkill())
						{
							continue;
						}
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_dead_npc)
					{
                        // dead_npc and use_skill forward _code to the prologue manager; dead_npc
                        // also passes the entry's friendship.
                        mgr_prologue.singleton.set_dead_npc( l_condi._code, l_condi._e_friendship );
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_use_skill)
					{
						mgr_prologue.singleton.use_skill( l_condi._code );
					}
					else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_notdead_friend)
					{
						// A _code of 1 or more sets _b_is_notdead_friend, and 0 or less clears it.
						if(l_condi._code >= 1)
						{
							mgr_prologue.singleton._b_is_notdead_friend = true;
						}
						else
						{
							mgr_prologue.singleton._b_is_notdead_friend = false;
						}
					}
                    else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_shake_camera)
                    {
                        // Shakes the camera for _time, using the camera's own _v_amount. With no
                        // camera there is no shake, but the action still completes.
                        if(null != mgr_loader.singleton._dh_cam)
                        {
                            mgr_loader.singleton._dh_cam.request_shake(mgr_loader.singleton._dh_cam._v_amount, l_condi._time);
                        }
                    }
                    else if(l_condi._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_pause_battle)
                    {
                        // A positive _time resumes play: input is unlocked and timeScale goes back
                        // to 1. Zero or negative pauses: input is locked and timeScale set to 0.
                        // With timeScale 0, Unity reports Time.deltaTime as 0, so every deltaTime
                        // accumulator in this method (spawn intervals, delay_time) stops until
                        // time is resumed.
                        if(l_condi._time > 0.0f)
                        {
                            if(null != mgr_input.singleton)
                            {
                                mgr_input.singleton.set_lock_control(false);
                            }
                            // 타임스케일
                            Time.timeScale = 1.0f;
                        }
                        else
                        {
                            if(null != mgr_input.singleton)
                            {
                                mgr_input.singleton.set_lock_control(true);
                            }
                            // 게임 정지
                            Time.timeScale = 0.0f;
                        }
                    }

					Debug.Log( "qt transition main : act_tutorial : " + l_condi._e_qt_tut_action );

					// Both flags are set together, so the action never runs twice. The next call
					// goes to the else branch, where check_rule_sub is evaluated.
					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					// Second and later visits wait for _complete, then run check_rule_sub. A
					// _block of 1 skips the entry even when the check passes. Most branches below
					// repeat this pattern.
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_delete_avatar)
			{
				if(!l_condi._start)
				{
					// The quest manager removes all characters, only enemies or only friends, and
					// does so once. An unmatched _type_delete removes nothing but still completes.
					if(l_condi._type_delete == e_sub_del._e_all)
					{
						mgr_quest.singleton.clear_all_avatar();
					}
					else if(l_condi._type_delete == e_sub_del._e_enemy)
					{
						mgr_quest.singleton.remove_char_by_friendship(e_friendship._e_enemy);
					}
					else if(l_condi._type_delete == e_sub_del._e_friend)
					{
						mgr_quest.singleton.remove_char_by_friendship(e_friendship._e_friend);
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_dead)
			{
				// dead, collect, gaurd, talk, region and check_npc entries are skipped on every
				// call, so an entry of these types never makes the method return true.
				continue;
			}
			else if(l_condi._type == e_qt_condi._e_collect)
			{
				continue;
			}
			else if(l_condi._type == e_qt_condi._e_gaurd)
			{
				continue;
			}
			else if(l_condi._type == e_qt_condi._e_talk)
			{
				continue;
			}
			else if(l_condi._type == e_qt_condi._e_region)
			{
				continue;
			}
			else if(l_condi._type == e_qt_condi._e_npc_move)
			{
				if(!l_condi._start)
				{
					// Starts moving the group at _tf_group for the entry's friendship, with
					// qt_query_arrive as the arrival callback. _complete is not set here; the
					// entry waits in the else branch until it becomes true.
					mgr_quest.singleton.request_move(l_condi._tf_group, l_condi._e_friendship, new query_arrive_with_con(l_condi.qt_query_arrive));
					l_condi._start  = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_create)
			{
				// Spawns one NPC per interval until _count reaches _limit_count. It then fires
				// without calling check_rule_sub.
				bool l_b_complete = false;
				// Completion is tested before spawning, so with a _limit_count of 3 the third
				// spawn happens on one call and the entry completes on the next. A _limit_count of
				// 0 or less completes on the first visit with no spawn.
				if(l_condi._count >= l_condi._limit_count)
				{
					l_b_complete = true;
				}
                else
                if( l_condi._keep_count > 0 )
                {
                    int l_valid_keep_count = 0;
                    if( l_condi._keep_count <= l_valid_keep_count )
                    {
                        l_b_complete = true;
                    }
                    else
                    {
                        l_b_complete = false;
                    }
                }

				// _time accumulates scaled frame time and resets to 0 on each spawn, dropping any
				// overshoot. With an _interval_time of 0.5 and frames of about 0.0167 s, a spawn
				// happens roughly every 30 to 31 calls.
				if(!l_b_complete)
				{
					l_condi._time += Time.deltaTime;
				}
				if(!l_b_complete && l_condi._time > l_condi._interval_time)
				{
					l_condi._time  = 0.0f;

					// _rnd chooses create_npc_rnd_pos over create_npc.
					if(!l_condi._rnd)
					{
						create_npc(l_condi);
					}
					else
					{
						create_npc_rnd_pos(l_condi);						
					}
					// _count counts the spawn requests made here, not characters confirmed alive.
					l_condi._count++;
				}

				if(!l_b_complete)
				{
					continue;
				}

				// Once complete, a blocked create entry is skipped; otherwise it returns true
				// directly.
				if(l_condi._block == 1)
					continue;

				return true;
			}
			else if(l_condi._type == e_qt_condi._e_complete_create)
			{
				// Works like create, but the first visit also fills the condition's enemy id slots
				// from a package roll. After spawning, the entry waits for is_loaded_all, may
				// build the friend team, and then goes through check_rule_sub.
				bool l_b_complete = false;

                // With _external_input set, the setup block never runs and _start stays false.
                // Spawning below still proceeds with whatever the condition already holds.
                if( false == l_condi._external_input 
                 && false == l_condi._start )
                {
                    // variable form
                    if(e_quest_form_type._none != l_condi._form)
                    {
                        // A form other than _none lets the owner's quest form replace _res_idx and
                        // _tf_group. get_value_enemy_pos receives both by ref, and only a return
                        // above -1 commits them; otherwise the authored values stay and the miss
                        // is logged. The same lookup, commit-or-log pattern appears in the later
                        // form branches.
                        int l_org = l_condi._res_idx;
                        int l_val = l_condi._tf_group;

                        info_quest_form l_form = _owner.get_form();
                        if(null != l_form)
                        {
                            int l_err = l_form.get_value_enemy_pos(l_condi._form, ref l_org, ref l_val);
                            if(-1 < l_err)
                            {
                                l_condi._res_idx = l_org;
                                l_condi._tf_group = l_val;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_org));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                        }
                    }

					// calc_package_prob fills the shared _lst_enemy_package for package _res_idx
					// and reports whether it exists. A missing package sets _count to _limit_count
					// and marks everything loaded, so the entry completes on this same call with
					// no spawns.
					bool l_is_exist = table_enemy.singleton.calc_package_prob(l_condi._res_idx, ref _lst_enemy_package);
					if(!l_is_exist)
					{
						l_condi._count = l_condi._limit_count;
						l_condi._is_loaded_all = true;
					}
					else
					{
						//	적id별
						int l_lst_cnt = 0;
						// Stores the first _limit_count package enemy ids into slots 0 to limit
						// minus 1. Further entries are counted but not stored. With a limit of 3
						// and five package entries, entries 0 to 2 are stored.
						foreach(info_enemy_package l_info in _lst_enemy_package)
						{
							if(l_lst_cnt < l_condi._limit_count)
								l_condi.set_res_lst(l_lst_cnt, l_info.info_enemy_id);
							l_lst_cnt++;
						}
					}

					// The quest manager's _lst_inst_create is emptied before this entry spawns
					// anything.
					mgr_quest.singleton._lst_inst_create.Clear();

					//	first
					l_condi._start = true;
				}

				// The limit test runs after setup, so the missing-package case above completes
				// here in the same call.
				if(l_condi._count >= l_condi._limit_count)
				{
					l_b_complete = true;
				}
					

				if(!l_b_complete)
				{
					l_condi._time += Time.deltaTime;
				}
				if(!l_b_complete && l_condi._time > l_condi._interval_time)
				{
					l_condi._time  = 0.0f;

					if(!l_condi._rnd)
					{
						create_npc(l_condi);
					}
					else
					{
						create_npc_rnd_pos(l_condi);						
					}

					l_condi._count++;
				}

				if(!l_b_complete)
				{
					continue;
				}

				// Spawn requests alone are not enough; the entry waits until is_loaded_all reports
				// true.
				if(!l_condi.is_loaded_all())
				{
					continue;
				}

				// One-shot step: the friend team is built from the condition's _lst_comp_con,
				// passed by ref, and the flag is then cleared. Later calls that still fail
				// check_rule_sub therefore do not rebuild it.
				if(l_condi._build_active_team)
				{
					obj_control l_self = mgr_obj.singleton.get_self_control();
					if(null != l_self)
					{
						l_self.build_friend_team(ref l_condi._lst_comp_con);
					}

					l_condi._build_active_team = false;
				}

				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
				{
					continue;
				}
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_check_npc)
			{
				continue;
			}
			else if(l_condi._type == e_qt_condi._e_trigger)
			{
				// The first visit resolves the trigger group and creates a trigger from _res_idx
				// at that group and the first _lst_tf_index entry. It gives the trigger this
				// condition and a query_enter callback, and registers its GameObject with
				// add_delete. _complete is not set here, so the entry waits for it in later calls.
				if(!l_condi._start)
				{
                    int l_org = l_condi._tf_group;

                    // variable form
                    if(e_quest_form_type._none != l_condi._form)
					{
						int l_val = l_condi._tf_group;

						info_quest_form l_form = _owner.get_form();
						if(null != l_form)
						{
							l_val = l_form.get_value(l_condi._form);
							// get_value returns -1 or less for a miss. Only a value above -1
							// replaces _tf_group, and the replacement is kept on the condition.
							if(-1 < l_val)
							{
								l_condi._tf_group = l_val;
							}
							else
							{
								Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val));
							}
						}
						else
						{
							Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
						}
					}

					// _lst_tf_index must hold at least one element, because element 0 is read
					// without a count test.
					qt_trigger l_new_trigger = mgr_quest.singleton.create_qt_trigger(l_condi._res_idx, l_condi._tf_group, l_condi._lst_tf_index[0]);
					if(null != l_new_trigger)
					{
						l_new_trigger._condi = l_condi;
						l_new_trigger._query = new query_enter(l_condi.query_enter);
					}
					// _start is set even when no trigger was created, so creation is not retried
					// and the entry then waits for _complete.
					l_condi._start = true;

					if(null != l_new_trigger) add_delete(l_new_trigger.gameObject);
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_portal)
            {
                // Same as the trigger branch but without the form lookup: _res_idx and _tf_group
                // are used as authored.
                if(!l_condi._start)
				{
					qt_trigger l_new_trigger = mgr_quest.singleton.create_qt_trigger(l_condi._res_idx, l_condi._tf_group, l_condi._lst_tf_index[0]);
					if(null != l_new_trigger)
					{
						l_new_trigger._condi = l_condi;
						l_new_trigger._query = new query_enter(l_condi.query_enter);
					}					
					l_condi._start = true;

					if(null != l_new_trigger) add_delete(l_new_trigger.gameObject);
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
            }
			else if(l_condi._type == e_qt_condi._e_trigger_dir)
			{
				if(!l_condi._start)
				{
					// Direction triggers also receive _code as _set_value and use query_sel_dir as
					// their callback.
					qt_trigger_dir l_new_trigger = mgr_quest.singleton.create_qt_trigger_dir(l_condi._res_idx, l_condi._tf_group, l_condi._lst_tf_index[0]);
					if(null != l_new_trigger)
					{
						l_new_trigger._set_value = l_condi._code;
						l_new_trigger._condi = l_condi;
						l_new_trigger._query = new query_sel_dir(l_condi.query_sel_dir);
					}
					l_condi._start = true;

					if(null != l_new_trigger) add_delete(l_new_trigger.gameObject);
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_dialog)
            {
                // The first visit resolves the dialog resource index, where a valid form value
                // replaces _res_idx. It then asks mgr_dgs to load it, passing _cb_dgs_load and
                // this condition. If _cb_dgs_load is null, no request is made, yet _start is still
                // set, so the entry proceeds only if _complete is set by other code.
                if(!l_condi._start)
				{
					// load resource file

                    // variable form
                    if(e_quest_form_type._none != l_condi._form)
                    {
                        int l_val = -1;

                        info_quest_form l_form = _owner.get_form();
                        if(null != l_form)
                        {
                            l_val = l_form.get_value(l_condi._form);
                            if(-1 < l_val)
                            {
                                l_condi._res_idx = l_val;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                        }
                    }

					if(_cb_dgs_load != null)
					{
						mgr_dgs.singleton.request_dgs(l_condi._res_idx, _cb_dgs_load, l_condi);
					}					
					l_condi._start = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);

					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_interface)
			{
				// The first visit creates or removes one UI element chosen by _e_qt_interface. For
				// most elements, a _delete above 0 removes and 0 or less creates. Battle message
				// and pvp info requests, and time HUD creation, hand callback_interface to the UI
				// and set l_b_wait, leaving _complete false. Every other case completes in this
				// call.
				if(!l_condi._start)
				{
					bool l_b_wait = false;

					if(e_qt_interface._e_pl_skill_slot == l_condi._e_qt_interface)
					{
						if(l_condi._delete > 0)
						{
							//	remove
							mgr_gui.singleton.disappear_skill_slot();
						}
						else
						{
							//	create
							if(null != mgr_input.singleton._con_seleted)
							{
								// Skill slot creation needs a selected controller. With none,
								// nothing is created, but the entry still completes.
								mgr_gui.singleton.request_skill_slot( mgr_input.singleton._con_seleted );
							}
						}
					}
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_bottom_left)
					{
						if(l_condi._delete > 0)
						{
							mgr_gui.singleton.disappear_hud_bottom_left();
						}
						else
						{
							mgr_gui.singleton.request_hud_bottom_left();
						}
					}					
                    else if(l_condi._e_qt_interface == e_qt_interface._e_pl_main)
                    {
                        if(l_condi._delete > 0)
                        {
                            mgr_gui.singleton.disappear_lobby_main();
                        }
                        else
                        {
                            mgr_gui.singleton.request_lobby_main();
                        }
                    }
                    else if(l_condi._e_qt_interface == e_qt_interface._e_pl_current)
                    {
                        // The current panel is finished only when _delete is above 0; otherwise
                        // nothing happens.
                        if(l_condi._delete > 0)
                        {
                            mgr_gui.singleton.request_finish_current_panel();
                        }
                    }
                    else if(l_condi._e_qt_interface == e_qt_interface._e_pl_hud)
                    {
                        if(l_condi._delete > 0)
                        {
                            mgr_gui.singleton.disappear_hud();
                        }
                        else
                        {
                            mgr_gui.singleton.request_hud();
                        }
                    }					
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_tut_hud_char)
					{
						if(l_condi._delete > 0)
						{
							//	remove
							mgr_gui.singleton.disappear_tut_hud_char();
						}
						else
						{
							//	create
							mgr_gui.singleton.request_tut_hud_char();
							
							Debug.Log( "qt trs main : " + l_condi._e_qt_interface );
						}
					}
                    else if(l_condi._e_qt_interface == e_qt_interface._e_pl_tut_notice)
                    {
                        if(l_condi._delete > 0)
                        {
                            //	remove
                            mgr_gui.singleton.disappear_tut_notice();
                        }
                        else
                        {
                            //	create
                            mgr_gui.singleton.request_tut_notice( l_condi._res_idx, l_condi._time );
                        }
                    }
                    else if(l_condi._e_qt_interface == e_qt_interface._e_pl_tut_arrow)
                    {
                        if(l_condi._delete > 0)
                        {
                            //	remove
                            mgr_gui.singleton.disappear_tut_arrow( l_condi._code );
                        }
                        else
                        {
                            //	create
                            mgr_gui.singleton.request_tut_arrow( l_condi._code );
                        }
                    }
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_tut_click)
					{
						if(l_condi._delete > 0)
						{
							//	remove
							mgr_gui.singleton.disappear_tut_click();
						}
						else
						{
							//	create
							ui_panel_tut_click l_tut = mgr_gui.singleton.request_tut_click();
							// The click hint gets a target only for the skill-slot tutorial step
							// and only when the skill slot panel exists. Otherwise it is requested
							// without set_info.
							if(   e_qt_tutorial._e_pl_tut_skill_slot == l_condi._e_qt_tut 
								&& null != mgr_gui.singleton._pl_skill_slot)
							{
								ui_panel_base l_pl = mgr_gui.singleton._pl_skill_slot;
								l_tut.set_info(l_pl, l_condi);
							}
						}
					}
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_battle_msg)
					{
						// Battle message and pvp info requests ignore _delete and always request
						// their panel.
						mgr_gui.singleton.request_battle_msg(l_condi._code, new query_empty(l_condi.callback_interface));

						l_b_wait = true;
					}
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_pvp_info)
					{
						mgr_gui.singleton.request_panel_pvp_info(new query_empty(l_condi.callback_interface), l_condi._res_idx);
						
						l_b_wait = true;
					}
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_boss_ui)
					{
						if(l_condi._delete > 0)
						{
							mgr_gui.singleton.disappear_hud_boss();
						}
						else
						{
							// The boss HUD is shown only when the quest manager has a boss;
							// otherwise the entry completes with no HUD.
							obj_container l_boss = mgr_quest.singleton.get_boss();
							if(null != l_boss)
							{
								Debug.Log(string.Format("boss {0}, {1}", l_boss.get_cid(), l_boss.get_avatar_name()));
								mgr_gui.singleton.request_hud_boss(l_boss);
							}
						}
					}
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_time)
					{
						if(l_condi._delete > 0)
						{
							mgr_gui.singleton.disappear_hud_time();
						}
						else
						{
							// Only creating the time HUD waits; removing it completes at once.
							// _boolean is passed through to the HUD.
							mgr_gui.singleton.request_hud_time(new query_empty(l_condi.callback_interface), l_condi._boolean);

							l_b_wait = true;
						}
					}					
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_minimap)
					{
						// The minimap is always requested, with a null argument, whatever _delete
						// holds.
						mgr_gui.singleton.request_hud_minimap(null);
					}
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_block_ui)
					{
						if(l_condi._delete > 0)
						{
							mgr_gui.singleton.disappear_pl_block_ui();
						}
						else
						{
							mgr_gui.singleton.request_pl_block_ui();
						}
					}
                    else if(l_condi._e_qt_interface == e_qt_interface._e_pl_fade)
                    {
                        // A _delete of 0 or less fades in, and above 0 fades out; both use _time
                        // as the duration argument.
                        if(l_condi._delete <= 0)
                        {
                            mgr_gui.singleton.request_fade_in(null, l_condi._time);
                        }
                        else
                        {
                            mgr_gui.singleton.request_fade_out(null, l_condi._time);
                        }
                    }
                    else if(l_condi._e_qt_interface == e_qt_interface._e_pl_view_hud)
                    {
                        if(l_condi._delete > 0)
                        {
                            mgr_gui.singleton.active_hud_for_pd(false);
                        }
                        else
                        {
                            mgr_gui.singleton.active_hud_for_pd(true);
                        }
                    }
					else if(l_condi._e_qt_interface == e_qt_interface._e_pl_load)
					{
						// If a loading panel is up, it is allowed to continue and told to finish.
						if(null != mgr_gui.singleton._pl_load)
						{
							mgr_gui.singleton._pl_load._b_ctl_continue = true;
							mgr_gui.singleton._pl_load.request_finish();
						}
					}

                    // Without a wait the entry completes now, but check_rule_sub runs only on the
                    // next call, through the else branch.
                    if(false == l_b_wait)
                    {
                        l_condi._complete = true;
                    }

					l_condi._start	  = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_load_scene)
			{
				// The first visit requests the next scene, with query_scene as the callback. The
				// scene comes from the form's load_scene when _form is _load_scene, and from
				// _res_idx otherwise. _complete is not set here. Without a loader nothing is
				// requested, yet _start is still set.
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						if(l_condi._form == e_quest_form_type._load_scene)
						{
							info_quest_form l_form = _owner.get_form();
							if(null != l_form)
							{
								mgr_loader.singleton.request_next_scene(l_form.load_scene, new query_scene(l_condi.query_scene));
							}
							else
							{
								Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
							}
						}
						else
						{
							mgr_loader.singleton.request_next_scene(l_condi._res_idx, new query_scene(l_condi.query_scene));
						}
					}

					l_condi._start = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_player_pos)
			{
				// Resets the active team's transforms, then places the five team slots at the
				// scene's positions for group l_val. l_val is the form value when valid and
				// _tf_group otherwise, and _tf_group itself is left unchanged. Completes at once,
				// even without a loader or scene.
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
                            obj_control l_self = mgr_obj.singleton.get_self_control();
                            l_self.set_active_team_init_transform();

                            int l_val = l_condi._tf_group;
                            if(e_quest_form_type._none != l_condi._form)
                            {
                                info_quest_form l_form = _owner.get_form();
                                if(null != l_form)
                                {
                                    int l_err = l_form.get_value(l_condi._form);
                                    if(-1 < l_err)
                                    {
                                        l_val = l_err;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_err));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                                }
                            }

                            // Slots 0 to 4 are always visited. Each gets the scene's transform for
                            // that slot, whether or not get_team_pos found one.
                            for(int j = 0; j < 5; j++)
							{
								Transform l_tf = l_scene.get_team_pos(l_val, j);

								if(null != l_self)
								{
									l_self.set_tf_active_team(l_val, j, l_tf);
								}
							}
						}
					}

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_player_active)
			{
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						obj_control l_self = mgr_obj.singleton.get_self_control();
						if(null != l_self)
						{
							// Enables or disables the active team by _boolean. Completes even when
							// no loader or controller exists.
							l_self.set_eanble_active_team(l_condi._boolean);
						}
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_player_state_ai)
			{
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						obj_control l_self = mgr_obj.singleton.get_self_control();
						if(null != l_self)
						{
							// Switches the player's controller to AI state _state, and completes
							// either way.
							l_self.change_state_ai(l_condi._state);
						}
					}

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_player_move_path)
			{
				// Unlike player_pos, a valid form value is written into _tf_group, so it persists
				// on the condition. Each of the five slots is sent along a path to its team
				// position with qt_query_arrive as the arrival callback. The team then moves to
				// the layer_movable layer. _complete is not set here.
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
                            int l_val = l_condi._tf_group;
                            if(e_quest_form_type._none != l_condi._form)
                            {
                                info_quest_form l_form = _owner.get_form();
                                if(null != l_form)
                                {
                                    int l_err = l_form.get_value(l_condi._form);
                                    if(-1 < l_err)
                                    {
                                        l_condi._tf_group = l_err;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_err));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                                }
                            }

							obj_control l_self = mgr_obj.singleton.get_self_control();

                            for(int j = 0; j < 5; j++)
							{
								Transform l_tf = l_scene.get_team_pos(l_condi._tf_group, j);
								if(null != l_self)
								{
									l_self.request_move_dt_by_path(j, null, new query_arrive_with_con(l_condi.qt_query_arrive), l_tf);
								}
							}

							if(null != l_self)
							{
								l_self.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
							}
						}
					}

					l_condi._start = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_change_state_ai)
			{
				// A friend entry switches the player's own AI and all friend characters to _state;
				// an enemy entry switches only enemies. Any other friendship sets _start without
				// _complete, so the entry never passes.
				if(!l_condi._start)
				{
					if(e_friendship._e_friend == l_condi._e_friendship)
					{
						mgr_obj.singleton.change_state_ai_self(l_condi._state);
						mgr_quest.singleton.change_state_by_friendship(l_condi._state, e_friendship._e_friend);
						l_condi._complete = true;
					}
					else if(e_friendship._e_enemy == l_condi._e_friendship)
					{
						Debug.Log(string.Format("{0}, {1}", l_condi._type, l_condi._e_friendship));
                       	mgr_quest.singleton.change_state_by_friendship(l_condi._state, e_friendship._e_enemy);
						l_condi._complete = true;
					}

					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_cam_pos)
			{
				// Places the camera from the scene's camera info at index _camera when it exists.
				// Otherwise it uses a plain scene Camera aimed at a battle area centre, when both
				// exist. Completes at once and, since there is no else, runs check_rule_sub in
				// this same call.
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
                            int l_val1 = l_condi._camera;
                            int l_val2 = l_condi._battle_area;

                            // 통합 form
                            if(e_quest_form_type._none != l_condi._form)
                            {
                                info_quest_form l_form = _owner.get_form();
                                if(null != l_form)
                                {
                                    l_val1 = l_form.get_value(l_condi._form);
                                    l_val2 = l_form.get_value(l_condi._form);

                                    if(-1 < l_val1)
                                    {
                                        l_condi._camera = l_val1;
                                        l_condi._battle_area = l_val2;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val1));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                                }
                            }

							pd_look_game_point l_pd_game_point = l_scene.get_camera_info(l_condi._camera);
                            if(null != l_pd_game_point)
                            {
                                // The camera index is recorded with set_idx_switch_cam before
                                // setting_cam is applied.
                                mgr_loader.singleton._dh_cam.set_idx_switch_cam( l_condi._camera );

                                mgr_loader.singleton._dh_cam.setting_cam(l_pd_game_point.gameObject.transform, l_pd_game_point._tf_target.transform);
                            }
                            else
                            {
                                Camera l_camera = l_scene.get_camera(l_condi._camera);
                                obj_battle_area l_area = l_scene.get_battle_area(l_condi._battle_area);
                                if(null != l_camera && null != l_area)
                                {
                                    mgr_loader.singleton._dh_cam.setting_cam(l_camera.gameObject.transform, l_area._tf_center);
                                }
                            }


							// _boolean also copies _time into the camera's _dist_damping.
							if(l_condi._boolean)
							{
								// 트랜스폼 갱신방식을 바꿔준다.(상시 카메라 이동)
								mgr_loader.singleton._dh_cam._dist_damping = l_condi._time;
							}
						}
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}

				if(!l_condi._complete)
				{
					continue;
				}

				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_cam_force)
			{
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						// Passes _boolean to set_fc and completes.
						mgr_loader.singleton._dh_cam.set_fc(l_condi._boolean);
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_cam_switch)
			{
				// Like cam_pos, but moves the camera over _time with swich_cam, giving
				// callback_arrive as the arrival callback. _complete is not set here. When neither
				// camera source exists nothing moves and the entry keeps waiting.
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
                            int l_val1 = l_condi._camera;
                            int l_val2 = l_condi._battle_area;

                            // 통합 form
                            if(e_quest_form_type._none != l_condi._form)
                            {
                                info_quest_form l_form = _owner.get_form();
                                if(null != l_form)
                                {
                                    l_val1 = l_form.get_value(l_condi._form);
                                    l_val2 = l_form.get_value(l_condi._form);

                                    if(-1 < l_val1)
                                    {
                                        l_condi._camera = l_val1;
                                        l_condi._battle_area = l_val2;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val1));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                                }
                            }

							pd_look_game_point l_pd_game_point = l_scene.get_camera_info(l_condi._camera);
							if(null != l_pd_game_point)
							{
                                mgr_loader.singleton._dh_cam.set_idx_switch_cam( l_condi._camera );
								mgr_loader.singleton._dh_cam.swich_cam(l_pd_game_point.gameObject.transform, l_pd_game_point._tf_target.transform, l_condi._time, new query_empty(l_condi.callback_arrive));
							}
							else
							{
								Camera l_camera = l_scene.get_camera(l_condi._camera);
								obj_battle_area l_area = l_scene.get_battle_area(l_condi._battle_area);
								if(null != l_camera && null != l_area)
								{
									mgr_loader.singleton._dh_cam.swich_cam(l_camera.gameObject.transform, l_area._tf_center, l_condi._time, new query_empty(l_condi.callback_arrive));
								}
							}
						}
					}

					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_cam_follow)
			{
				if(!l_condi._start)
				{
					// Copies _boolean into mgr_input's _b_follow_cam and completes.
					mgr_input.singleton._b_follow_cam = l_condi._boolean;

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_set_leader)
			{
				if(!l_condi._start)
				{
					// Selects the active team's leader, falling back to its first member. If the
					// team has neither, rest_select_active_team is called instead of selecting
					// anyone. Completes even without a controller.
					obj_control l_self = mgr_obj.singleton.get_self_control();
					if(null != l_self)
					{
						obj_container l_obj = l_self.get_leader_active_team();
						if(null == l_obj)
						{
							l_obj = l_self.get_first_member_in_active_team();
						}

						if(null == l_obj)
						{
							l_self.rest_select_active_team();
						}
						else
						{
							mgr_input.singleton.select_player(l_obj);
						}
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_select_avatar)
			{
				if(!l_condi._start)
				{
					// A _code above 0 selects the avatar that get_avatar_by_idx returns for it; 0
					// or less selects nothing. Completes either way.
					if(l_condi._code > 0)
					{
						obj_container l_obj = mgr_gui.singleton.get_avatar_by_idx(l_condi._code);
						if(null != l_obj)
						{
							mgr_input.singleton.select_player(l_obj);
						}
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_input_active)
			{
				if(!l_condi._start)
				{
					// Passes _boolean to set_lock_control, the same call the pause action uses,
					// and completes.
					mgr_input.singleton.set_lock_control(l_condi._boolean);

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_calc_fov_active)
			{
				if(!l_condi._start)
				{
					// This entry and the next three forward one authored value (_boolean, _alpha
					// or _color) to a manager and complete at once. The check follows on the next
					// call.
					mgr_blackboard.singleton.set_calc_fov(l_condi._boolean);

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_player_ui_char_info)
            {
                if(!l_condi._start)
				{
                    mgr_obj.singleton.view_hud_char_info(l_condi._boolean);

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
            }
			else if(l_condi._type == e_qt_condi._e_rim_alpha)
			{
				if(!l_condi._start)
				{
					mgr_quest.singleton.set_rim_alpha(l_condi._alpha);

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_rim_color)
			{
				if(!l_condi._start)
				{
					mgr_quest.singleton.set_rim_color(l_condi._color);

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
            }
            else if(l_condi._type == e_qt_condi._e_create_pvp)
            {
                // Spawns pvp characters. The first visit sets _limit_count from the team data at
                // index 0. One create_pvp_char then runs per interval until _count reaches that
                // limit, and the entry waits for is_loaded_all before check_rule_sub.
                bool l_b_complete = false;

                if( false == l_condi._start )
                {
                    #region load table data
                    // do { } while(false) runs exactly once; it lets break leave the table step
                    // early.
                    do
                    {
                        qt_team_data l_qt_team_data = mgr_quest.singleton.get_qt_team_data( 0 );
                                                
                        if( null == l_qt_team_data )
                        {
                            // With no team data, completion is forced with nothing spawned. The
                            // form step below still runs.
                            l_condi._count = l_condi._limit_count;
                            l_condi._is_loaded_all = true;

                            break;
                        }

                        // The table's team count replaces any authored _limit_count.
                        l_condi._limit_count = l_qt_team_data.get_team_count();
                        
                    } while( false );
                    #endregion

                    #region variable form
                    if( e_quest_form_type._none != l_condi._form )
                    {
                        int l_org = l_condi._res_idx;
                        int l_val = l_condi._tf_group;

                        info_quest_form l_form = _owner.get_form();
                        if( null != l_form )
                        {
                            int l_err = l_form.get_value_enemy_pos( l_condi._form, ref l_org, ref l_val );
                            if( -1 < l_err )
                            {
                                l_condi._res_idx = l_org;
                                l_condi._tf_group = l_val;
                            }
                            else
                            {
                                Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_org ) );
                            }
                        }
                        else
                        {
                            Debug.Log( string.Format( "{0}, {1} is not exist quest form", l_condi._type, l_condi._form ) );
                        }
                    }
                    #endregion

                    // first process
                    l_condi._start = true;
                }

                #region complete process
                // Completion is tested before spawning, so the entry completes on the call after
                // the last spawn.
                if( l_condi._count >= l_condi._limit_count )
                {
                    l_b_complete = true;
                }
                #endregion

                #region next process
                if( false == l_b_complete )
                {
                    l_condi._time += Time.deltaTime;
                }

                if( false == l_b_complete && l_condi._time > l_condi._interval_time )
                {
                    l_condi._time = 0.0f;

                    create_pvp_char( l_condi );

                    l_condi._count++;
                }
                #endregion

                #region stop process
                if(!l_b_complete )
                {
                    continue;
                }

                #endregion

                #region last loading process
                if( false == l_condi.is_loaded_all() )
                {
                    continue;
                }
                #endregion

                #region last process
                bool l_check = check_rule_sub( l_condi );
                if(l_condi._block == 1)
                {
                    continue;
                }

                if( l_check )
                {
                    return true;
                }
                #endregion
            }
			else if(l_condi._type == e_qt_condi._e_production_cam)
			{
				// Completes immediately with no side effect; check_rule_sub runs on the next call.
				if(!l_condi._start)
				{
					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_pd_cam_pool)
			{
				// Builds the scene's pd cam list from _lst_res with callback_pd_cam and _boolean.
				// When _reward is above 0, a skip panel is also shown with the same callback.
				// _complete is not set when a scene exists. With a loader but no scene the entry
				// completes at once; with no loader only _start is set.
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
							l_scene.build_pd_cam_list(new query_empty(l_condi.callback_pd_cam), l_condi._lst_res, l_condi._boolean);

                            // skip
                            if(0 < l_condi._reward)
                            {
                                mgr_gui.singleton.request_pl_skip(new query_empty(l_condi.callback_pd_cam));
                            }
						}
						else
						{
							l_condi._complete = true;
						}
					}

					l_condi._start = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_return_pd_cam)
			{
				if(!l_condi._start)
				{
					Debug.Log("-------------------> e_qt_condi._e_return_pd_cam");

					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
							// Returns the camera through return_cam_prod and completes, even
							// without a scene.
							l_scene.return_cam_prod();
						}
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_delay_time)
			{
				// The first visit zeroes _t_cur without adding time. Later calls add
				// Time.deltaTime and complete once _t_cur exceeds _time, then check in the same
				// call. With a _time of 2.0 and 0.02 s frames, that is roughly 100 calls after the
				// first. A paused timescale stops the count.
				if(!l_condi._start)
				{
					l_condi._t_cur = 0.0f;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						l_condi._t_cur += Time.deltaTime;
						if(l_condi._t_cur > l_condi._time)
						{
							l_condi._complete = true;
						}
					}

					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_open_siege)
			{
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
							// Opens every siege listed in _lst_res. Completes even without a
							// loader or scene.
							foreach(int l_res in l_condi._lst_res)
							{
								l_scene.open_siege(l_res);
							}
						}
					}

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_hidden_boss_hp)
			{
				// When a boss exists and the blackboard's saved panel info is of type _hidden, the
				// boss's max hp is forced from _value and _value_1. The boss hp UI is then shown
				// with the resulting ratio. Completes in every case.
				if(!l_condi._start)
				{
					obj_container l_boss = mgr_quest.singleton.get_boss();
					if(null != l_boss)
					{
						Debug.Log(string.Format("boss {0}, {1}", l_boss.get_cid(), l_boss.get_avatar_name()));

						ui_panel_info l_info = mgr_blackboard.singleton._save_pl_info;
						if(l_info._e_type == ui_panel_info.e_type._hidden)
						{
							l_boss.force_max_hp(l_info._value, l_info._value_1);

							mgr_gui.singleton.request_ui_boss_hp(l_boss, l_boss.get_hp_ratio());
						}
					}			
						
					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_apply_skill)
			{
				if(!l_condi._start)
				{
					// A _code of 0 or less skips the skill. Otherwise _code names the target's
					// enemy id and _res_idx the caster's. Both must be found, and _reward and
					// _state are passed to apply_skill.
					if(0 < l_condi._code)
					{
						obj_container l_target = mgr_quest.singleton.get_enemy_by_enemy_id(l_condi._code);
						obj_container l_caster = mgr_quest.singleton.get_enemy_by_enemy_id(l_condi._res_idx);

						if(null != l_target && null != l_caster)
						{
							Debug.Log(string.Format("#################### {0}, {1}, {2}, {3}", l_condi._type, l_condi._state, l_target.get_enemy_data().info_id, l_caster.get_enemy_data().info_id));

							l_target.apply_skill(l_condi._reward, l_caster, l_condi._state);
						}
					}
					
					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_next_transition)
			{
				if(!l_condi._start)
				{
					// Asks the active quest to switch to transition _code. Only when
					// set_transition returns true does the quest state change to qt_end. Completes
					// either way.
					obj_quest l_active_quest = mgr_quest.singleton.get_active();
					
					if(null != l_active_quest)
					{
						if(l_active_quest.set_transition(l_condi._code))
                        {
                            l_active_quest.change_state(StateID.qt_end);
                        }
					}
						
					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_lock_helper)
			{
				if(!l_condi._start)
				{
					// Copies _boolean into mgr_input's _lock_helper and completes.
					mgr_input.singleton._lock_helper = l_condi._boolean;

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_change_layer)
			{
				// The controller is fetched on every visit but used only on the first. _type_layer
				// picks one of three named layers for the active team; any other value changes
				// nothing.
				obj_control l_self = mgr_obj.singleton.get_self_control();

				if(!l_condi._start)
				{
					if(e_sub_layer._e_char == l_condi._type_layer)
					{
						if(null != l_self)
						{
							l_self.request_change_layer_active_team(LayerMask.NameToLayer("layer_char"));
						}
					}
					else if(e_sub_layer._e_enemy == l_condi._type_layer)
					{
						if(null != l_self)
						{
							l_self.request_change_layer_active_team(LayerMask.NameToLayer("layer_enemy"));
						}
					}
					else if(e_sub_layer._e_movable == l_condi._type_layer)
					{
						if(null != l_self)
						{
							l_self.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
						}
					}

					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_check_auto_play)
			{
				// Waits until the saved PLAY_AUTO_SKILL preference (above 0 means on, default 0)
				// equals _boolean. Completion and check_rule_sub sit in separate branches, so at
				// least three calls are needed: start, detect, check.
				if(!l_condi._start)
				{
					l_condi._start = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						bool l_b_val = false;
						int l_prefs_get = PlayerPrefs.GetInt("PLAY_AUTO_SKILL", 0);
						if(0 < l_prefs_get) { l_b_val = true; } else { }

						if(l_condi._boolean == l_b_val)
						{
							l_condi._complete = true;
						}
					}
					else
					{
						bool l_check = check_rule_sub(l_condi);
						if(l_condi._block == 1)
						{
							continue;
						}
						if(l_check)
						{
							return true;
						}
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_boss_pd_cam)
			{
				if(!l_condi._start)
				{
					//	특수 이벤트

					obj_container l_boss = mgr_quest.singleton.get_boss();
					// Without a boss the entry completes at once. With one, callback_pd_cam
					// becomes the boss's state callback, the boss enters ai_appearance, and the
					// boss is kept in _obj_con. A skip panel is also shown with the same callback.
					// _complete is not set here.
					if(null == l_boss)
					{
						l_condi._complete = true;
						l_condi._start    = true;
					}
					else
					{
						l_boss._cb_state = new query_empty(l_condi.callback_pd_cam);
						l_boss.change_state_ai(StateID.ai_appearance);
						l_condi._obj_con = l_boss;
						
						// skip
						mgr_gui.singleton.request_pl_skip(new query_empty(l_condi.callback_pd_cam));

						l_condi._start   = true;
					}
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_play_ani)
			{
				// Takes three calls: the first plays the animations, the second only sets
				// _complete, and the third reaches check_rule_sub.
				if(!l_condi._start)
				{
					l_condi._start = true;

					foreach(change_ani_data l_dat in l_condi._lst_ani_dat)
					{
						// Disabled entries are skipped. Friend entries animate the player's own
						// characters and all living friends; enemy entries animate all living
						// enemies.
						if(false == l_dat.is_enable()) continue;

						if(l_dat._type == e_friendship._e_friend)
						{
							obj_control l_self = mgr_obj.singleton.get_self_control();

							if(null != l_self)
							{
								l_self.play_ani_self(l_dat._type_ani, l_dat._index, l_dat._mode, l_dat._speed);
							}
							
							mgr_quest.singleton.play_ani_friendship_no_dead(e_friendship._e_friend, l_dat._type_ani, l_dat._index, l_dat._mode, l_dat._speed);
						}
						else if(l_dat._type == e_friendship._e_enemy)
						{
							mgr_quest.singleton.play_ani_friendship_no_dead(e_friendship._e_enemy, l_dat._type_ani, l_dat._index, l_dat._mode, l_dat._speed);
						}
					}
				}
				else if(!l_condi._complete)
				{
					l_condi._complete = true;
				}
				else
				{
					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_move_path)
			{
				// The first visit resets _count and moves each enabled group. A valid form value
				// overrides _tf_group on every entry and persists there.
				if(!l_condi._start)
				{
					l_condi._start   = true;
					l_condi._count = 0;

					obj_control l_control = mgr_obj.singleton.get_self_control();

					// variable form
					int l_val = -1;
					if(e_quest_form_type._none != l_condi._form)
					{
						info_quest_form l_form = _owner.get_form();			
						if(null != l_form)
						{
							l_val = l_form.get_value(l_condi._form);
							if(-1 < l_val)
							{
							}
							else
							{
								Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val));
							}
						}
						else
						{
							Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
						}
					}

					foreach(move_path_data l_dat in l_condi._lst_move_dat)
					{
						if(false == l_dat.is_enable()) continue;

						if(-1 < l_val)
						{
							l_dat._tf_group = l_val;
						}

						if(l_dat._type == e_friendship._e_friend)
						{
							if(null != mgr_loader.singleton)
							{
								db_scene l_scene = mgr_loader.singleton._db_scene;
								if(null != l_scene)
								{
									// Friend groups send the player's five slots along paths to
									// their team positions and record respawn info per slot. The
									// team then switches to layer_movable, and quest-managed
									// friends also move through request_move_path. Without a
									// loader or scene none of this happens.
									for(int j = 0; j < 5; j++)
									{
										Transform l_tf = l_scene.get_team_pos(l_dat._tf_group, j);
               	
                           				if(null != l_control)
                               			{
                               				l_control.request_move_dt_by_path(j, null, new query_arrive_with_con(l_condi.qt_query_arrive), l_tf);
                               				l_control.set_respawn_info(l_dat._tf_group, j);
                               			}
                               		}

                               		if(null != l_control)
                               		{
                               			l_control.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
                               		}

                               		mgr_quest.singleton.request_move_path(l_dat._tf_group, l_dat._type, new query_arrive_with_con(l_condi.qt_query_arrive));
                               	}
                           	}
						}
						else if(l_dat._type == e_friendship._e_enemy)
						{
							// Enemy groups move through request_move, and its returned count
							// becomes that entry's limit through set_limit.
							int l_cnt = mgr_quest.singleton.request_move(l_dat._tf_group, l_dat._type, new query_arrive_with_con(l_condi.qt_query_arrive));
							l_dat.set_limit(l_cnt);
						}
					}
				}
				else{
					// The first visit does not set _complete, so the entry waits here.
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_stop_game)
            {
                if(!l_condi._start)
                {
					// _boolean true pauses: any shake on the orbit camera is stopped and timeScale
					// is set to 0. If time is already stopped, continue leaves _start false and
					// the test repeats on every call until time resumes.
					if(l_condi._boolean)
					{
                        if(Time.timeScale > 0)
                        {
                            if(null != mgr_loader.singleton._dh_cam._orbit_cam)
                            {
                                iTween.Stop(mgr_loader.singleton._dh_cam._orbit_cam.gameObject, "shake");
                            }
                        }
						else
                            continue;

						// 타임스케일
						Time.timeScale = 0.0f;
					}
					else
					{
                        // _boolean false resumes. A saved PLAY_SPEED_2X preference above 0 selects
                        // the GUI's _val_2x; otherwise the speed is 1.
                        int l_pref_get = PlayerPrefs.GetInt("PLAY_SPEED_2X", 0);
                        if(0 < l_pref_get)
                        {
                            Time.timeScale = mgr_gui.singleton._val_2x;
                        }
                        else
                        {
                            Time.timeScale = 1.0f;
                        }
					}

                    l_condi._start    = true;
                    l_condi._complete = true;
                }
                else
                {
                    if(!l_condi._complete)
                    {
                        continue;
                    }

                    bool l_check = check_rule_sub(l_condi);
                    if(l_condi._block == 1)
                        continue;
                    if(l_check)
                    {
                        return true;
                    }
                }
            }
			else if(l_condi._type == e_qt_condi._e_fill_skill_cost)
			{
				if(!l_condi._start)
				{
					// Asks the GUI to fill the cost for skill _code, then completes.
					mgr_gui.singleton.request_fill_skill_cost(l_condi._code);

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_check_info)
			{
				// The first visit stores the owner's quest form in _quest_form. After that,
				// is_check_info is polled on each call; once it passes, check_rule_sub runs in the
				// same call.
				if(!l_condi._start)
				{
					//	coumpare value
					l_condi._quest_form = _owner.get_form();
					
					l_condi._start = true;
				}
				
				if(!l_condi._complete)
				{
					if(l_condi.is_check_info())
					{
						l_condi._complete = true;
					}
					else
					{
						continue;
					}
				}

				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_check_fill_cost)
			{
				if(!l_condi._start)
				{
					l_condi._start = true;
				}
				
				if(!l_condi._complete)
				{
					// Polls is_fill_skill_cost for skill _code on each call. Completion and the
					// check happen in the same call.
					if(mgr_gui.singleton.is_fill_skill_cost(l_condi._code))
					{
						l_condi._complete = true;
					}
					else
					{
						continue;
					}
				}

				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_check_use_skill)
			{
				if(!l_condi._start)
				{
					l_condi._start = true;
				}
				
				if(!l_condi._complete)
				{
					// Once skill _code becomes usable, the entry completes and immediately sets
					// that skill's usability back to false with set_enable_skill_use.
					if(mgr_gui.singleton.enable_skill_use(l_condi._code))
					{
						l_condi._complete = true;

						mgr_gui.singleton.set_enable_skill_use(l_condi._code, false);
					}
					else
					{
						continue;
					}
				}
				
				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_auto_skill)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;

					// Stores the choice under PLAY_AUTO_SKILL as 1 or 0, the key check_auto_play
					// reads, and tells the GUI.
					if(l_condi._boolean)
					{
						PlayerPrefs.SetInt("PLAY_AUTO_SKILL", 1);
					}
					else
					{
						PlayerPrefs.SetInt("PLAY_AUTO_SKILL", 0);
					}
					
                    mgr_gui.singleton.request_auto_skill(l_condi._boolean);
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_tut_next_trans)
            {
				if(!l_condi._start)
				{
					// Same as next_transition, but applied to the quest manager's _active_tut
					// quest.
					obj_quest l_active_quest = mgr_quest.singleton._active_tut;
					
					if(null != l_active_quest)
					{
						if(l_active_quest.set_transition(l_condi._code))
                        {
                            l_active_quest.change_state(StateID.qt_end);
                        }
					}
						
					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
            }
			else if(l_condi._type == e_qt_condi._e_wait_skill)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;
					
					// Applies request_skill_wait(_boolean) to the player's controller. It then
					// clears the shared _lst_temp, fills it with living enemies, and applies the
					// same call to each of them.
					obj_control l_obj_con	= mgr_obj.singleton.get_self_control();
					if(null != l_obj_con)
					{
						l_obj_con.request_skill_wait(l_condi._boolean);
					}	
					
					//	적들 대기 스킬
					_lst_temp.Clear();
					mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_enemy, ref _lst_temp);
					
					foreach(obj_container l_con in _lst_temp)
					{
						if(null == l_con) continue;
						
						l_con.request_skill_wait(l_condi._boolean);
					}			
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_active_scene)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;
					
					// With a form, a valid form value picks the scene index to toggle, and an
					// invalid one toggles nothing. Without a form, _code is used. _boolean is the
					// active state.
					db_scene l_db_scene = mgr_loader.singleton._db_scene;
					if(null != l_db_scene)
					{
                        // variable form
                        if(e_quest_form_type._none != l_condi._form)
                        {
                            int l_val = -1;

                            info_quest_form l_form = _owner.get_form();
                            if(null != l_form)
                            {
                                l_val = l_form.get_value(l_condi._form);
                                if(-1 < l_val)
                                {
                                    l_db_scene.set_active_scene(l_val, l_condi._boolean);
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val));
                                }
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                            }
                        }
                        else
                        {
                            l_db_scene.set_active_scene(l_condi._code, l_condi._boolean);
                        }
					}					
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}
					
					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_remove_drop_eff)
            {
                if(!l_condi._start)
                {
                    l_condi._start    = true;
                    l_condi._complete = true;
                    
                    // Clears every drop item effect through the quest manager, then completes.
                    mgr_quest.singleton.clear_all_drop_item_eff();
                }
                else
                {
                    if(!l_condi._complete)
                    {
                        continue;
                    }
                    
                    bool l_check = check_rule_sub(l_condi);
                    if(l_condi._block == 1)
                        continue;
                    if(l_check)
                    {
                        return true;
                    }
                }
            }
            else if(l_condi._type == e_qt_condi._e_check_level_up)
            {
                if(!l_condi._start)
                {
                    l_condi._start    = true;
                }
                else
                {
                    if (!l_condi._complete)
                    {
                        // Compares the user's current level with the level saved in
                        // _prev_data_for_result; a rise sets check_logo. The entry completes when
                        // check_logo equals _boolean, then checks in the same call. For example,
                        // with a saved level of 10 and a current level of 11, _boolean true
                        // completes and _boolean false keeps waiting.
                        bool check_logo = false;
                        // A fresh user_data is filled by get_current_user_data through ref.
                        util_user_data.user_data out_user_data = new util_user_data.user_data();
                        util_user_data.get_current_user_data(ref out_user_data);

                        if (mgr_quest.singleton._prev_data_for_result._user_data._level < out_user_data._level)
                        {
                            check_logo = true;
                        }
                        
                        if (check_logo == l_condi._boolean)
                        {
                            l_condi._complete = true;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    bool l_check = check_rule_sub(l_condi);
                    if (l_condi._block == 1)
                        continue;
                    if (l_check)
                    {
                        return true;
                    }
                }
            }
			else if(l_condi._type == e_qt_condi._e_visible_scene)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;

					db_scene l_db_scene = mgr_loader.singleton._db_scene;
					if(null != l_db_scene)
					{
						// Shows or hides the scene's render objects according to _boolean.
						l_db_scene.set_active_render_obj(l_condi._boolean);							
					}
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}
					
					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_play_bgm)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;

					// _boolean true plays _res_idx with play_bgmusic, but only when a boss exists;
					// false uses play_music without that test. A _delete of 0 calls the
					// one-argument form, and any other value passes false as the second argument.
					// Completes either way and checks in the same call.
					if(true == l_condi._boolean)
					{
						//	보스 bgm
						obj_container l_obj = mgr_quest.singleton.get_boss();
						if(null != l_obj)
						{
							if(l_condi._delete == 0)
							{
								mgr_sound.singleton.play_bgmusic(l_condi._res_idx);
							}
							else
							{
								mgr_sound.singleton.play_bgmusic(l_condi._res_idx, false);
							}
						}
					}
					else
					{
						if(l_condi._delete == 0)
						{
							mgr_sound.singleton.play_music(l_condi._res_idx);
						}
						else
						{
							mgr_sound.singleton.play_music(l_condi._res_idx, false);
						}
					}
					
				}
				
				if(!l_condi._complete)
				{
					continue;
				}
				
				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_change_mtl)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;
					
					obj_control l_obj_con	= mgr_obj.singleton.get_self_control();
					if(null != l_obj_con)
					{
						// Changes the player's materials and records _boolean in mgr_obj's
						// _b_change_mtl. The flag is set even when there is no controller.
						l_obj_con.request_change_mtl(l_condi._boolean);
					}

					mgr_obj.singleton._b_change_mtl = l_condi._boolean;
				}
				
				if(!l_condi._complete)
				{
					continue;
				}
				
				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_return_active_team)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;
					
					obj_control l_obj_con	= mgr_obj.singleton.get_self_control();
					if(null != l_obj_con)
					{
						// Returns the friend active team through the controller, if there is one,
						// and checks in the same call.
						l_obj_con.return_friend_active_team();
					}
				}
				
				if(!l_condi._complete)
				{
					continue;
				}
				
				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_kill_avatar)
			{
				if(!l_condi._start)
				{
					// _e_all kills every enemy the quest manager returns plus the player's active
					// team; _e_enemy_all kills only the enemies; _e_my_team kills only the team.
					// Deaths are applied with a null argument.
					if(e_sub_kill._e_all == l_condi._type_kill)
					{
						_lst_req_temp.Clear();
						
						// The shared _lst_req_temp is cleared before each gather. The kills run
						// only when get_char_all_by_friendship returns true.
						bool l_b_val = mgr_quest.singleton.get_char_all_by_friendship(e_friendship._e_enemy, ref _lst_req_temp);
						
						if(true == l_b_val)
						{
							for(int j = 0; j < _lst_req_temp.Count; j++)
							{
								obj_container l_con = _lst_req_temp[j];
								
								if(null != l_con)
								{
									l_con.apply_dead(null);
								}
							}
						}
						
						obj_control l_self = mgr_obj.singleton.get_self_control();
						if(null != l_self)
						{
							obj_avatar_team l_team = l_self.get_active_avatar_team();
							if(null != l_team)
							{
								l_team.apply_dead_all(null);
							}
						}
					}
					else if(e_sub_kill._e_enemy_all == l_condi._type_kill)
					{
						_lst_req_temp.Clear();
						
						bool l_b_val = mgr_quest.singleton.get_char_all_by_friendship(e_friendship._e_enemy, ref _lst_req_temp);
						
						if(true == l_b_val)
						{
							for(int j = 0; j < _lst_req_temp.Count; j++)
							{
								obj_container l_con = _lst_req_temp[j];
								
								if(null != l_con)
								{
									l_con.apply_dead(null);
								}
							}
						}
					}
					else if(e_sub_kill._e_my_team == l_condi._type_kill)
					{
						obj_control l_self = mgr_obj.singleton.get_self_control();
						if(null != l_self)
						{
							obj_avatar_team l_team = l_self.get_active_avatar_team();
							if(null != l_team)
							{
								l_team.apply_dead_all(null);
							}
						}
					}
					
					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}
					
					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
            else if(l_condi._type == e_qt_condi._e_ui_dungeon_info_popup)
            {
                if(!l_condi._start)
				{
                    // Shows the dungeon info popup for the scene info of _res_idx. An unknown id
                    // shows nothing but still completes.
                    scene_info l_si = table_scene.singleton.find_info(l_condi._res_idx);
                    if(null != l_si)
                    {
                        mgr_gui.singleton.request_dungeon_info_popup_by_scene_info(l_si);
                    }

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}
					
					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
            }
			else if(l_condi._type == e_qt_condi._e_block)
			{
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;

                    // A valid form value replaces _res_idx on the condition before active_block
                    // toggles that block by _boolean. Completes and checks in the same call.
                    int l_val = -1;

                    if(e_quest_form_type._none != l_condi._form)
                    {
                        info_quest_form l_form = _owner.get_form();
                        if(null != l_form)
                        {
                            l_val = l_form.get_value(l_condi._form);
                            if(-1 < l_val)
                            {
                                l_condi._res_idx = l_val;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                        }
                    }

					db_scene l_db_scene = mgr_loader.singleton._db_scene;
					if(null != l_db_scene)
					{
						l_db_scene.active_block(l_condi._res_idx, l_condi._boolean);
					}
				}

				if(!l_condi._complete)
				{
					continue;
				}

				bool l_check = check_rule_sub(l_condi);
				if(l_condi._block == 1)
					continue;
				if(l_check)
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_add_buff_stage_end)
			{
				// Applies the active quest's target buffs at stage end in three passes over the
				// shared _lst_add_buff_con, which is cleared between passes. Living enemies take
				// targets of type ENEMY; living friends, then the player's living team members,
				// take targets of type PARTY. Nothing is applied without an active quest.
				if(!l_condi._start)
				{
					l_condi._start    = true;
					l_condi._complete = true;
					
					//	buff
					//	1. enemy
					_lst_add_buff_con.Clear();
					mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_enemy, ref _lst_add_buff_con);
					
					obj_quest l_active_quest = mgr_quest.singleton.get_active();
					foreach(obj_container l_con in _lst_add_buff_con)
					{
						if(null == l_con) continue;
						
						if(null != l_active_quest)
						{
							//	target buff
							info_quest l_info_quest = l_active_quest.get_info_quest();
							for(int j = 0; j < l_info_quest._lst_target.Count; j++)
							{
								// Every target's _caster_cid is written for each character
								// visited, before the type filter. After the passes it therefore
								// holds the cid of the last character visited.
								l_info_quest._lst_target[j]._caster_cid = l_con.get_cid();

								if(l_info_quest._lst_target[j]._e_target == ZENVOVIA.e_target.ENEMY)
								{
									l_con.add_buff_target_by_quest( l_info_quest._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END );
								}
							}
						}
					}
					
					_lst_add_buff_con.Clear();
					
					//	2. friend(party only)
                    mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_friend, ref _lst_add_buff_con);
					
					foreach(obj_container l_con in _lst_add_buff_con)
					{
						if(null == l_con) continue;
						
						if(null != l_active_quest)
						{
							//	target buff
							info_quest l_info_quest = l_active_quest.get_info_quest();

                            for(int j = 0; j < l_info_quest._lst_target.Count; j++)
                            {
                                l_info_quest._lst_target[j]._caster_cid = l_con.get_cid();
                                
                                if(l_info_quest._lst_target[j]._e_target == ZENVOVIA.e_target.PARTY )
                                {
                                    l_con.add_buff_target_by_quest( l_info_quest._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END );
                                }
                            }
						}
					}
					
					_lst_add_buff_con.Clear();
					
					//	3. me
					obj_control l_self = mgr_obj.singleton.get_self_control();
					obj_avatar_team l_team = l_self.get_active_avatar_team();
					if(null != l_team)
					{
						l_team.get_team_members_no_dead(ref _lst_add_buff_con);
						
						foreach(obj_container l_con in _lst_add_buff_con)
						{
							if(null == l_con) continue;
							
							if(null != l_active_quest)
							{
								//	target buff
								info_quest l_info_quest = l_active_quest.get_info_quest();

                                for(int j = 0; j < l_info_quest._lst_target.Count; j++)
                                {
                                    l_info_quest._lst_target[j]._caster_cid = l_con.get_cid();

                                    if(l_info_quest._lst_target[j]._e_target == ZENVOVIA.e_target.PARTY)
                                    {
                                        l_con.add_buff_target_by_quest( l_info_quest._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END );
                                    }
                                }
							}
						}
					}
					
					_lst_add_buff_con.Clear();
					
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}
					
					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_check_time)
			{
				// Waits until the owner's _b_expire is true; it is copied into _complete on each
				// call while the entry is incomplete, and a null _owner keeps it waiting. A later
				// call then runs check_rule_sub. On success, the player's own AI and all friend
				// and enemy characters switch to ai_waiting before returning true.
				if(!l_condi._start)
				{
					l_condi._start    = true;
				}
				else if(!l_condi._complete)
				{
					if(null != _owner)
					{
						l_condi._complete = _owner._b_expire;
					}
				}
				else
				{
					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						mgr_obj.singleton.change_state_ai_self(StateID.ai_waiting);
						mgr_quest.singleton.change_state_by_friendship(StateID.ai_waiting, e_friendship._e_friend);
						mgr_quest.singleton.change_state_by_friendship(StateID.ai_waiting, e_friendship._e_enemy);

						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_create_tvt)
			{
				// Spawns one side of a team battle. Enemy sides take _limit_count from the team
				// data at _res_idx. Friend sides switch the player's pvp team to _res_idx and take
				// its member count. Missing data or a missing controller forces completion with
				// nothing spawned. One character per interval is then created for the side, and
				// the entry waits for is_loaded_all.
				bool l_b_complete = false;

				if( false == l_condi._start )
				{
					#region load table data
					do
					{
						if( e_friendship._e_enemy == l_condi._e_friendship )
						{
							qt_team_data l_qt_team_data = mgr_quest.singleton.get_qt_team_data( l_condi._res_idx );
							
							if( null == l_qt_team_data )
							{
								l_condi._count = l_condi._limit_count;
								l_condi._is_loaded_all = true;
								
								break;
							}
							
							l_condi._limit_count = l_qt_team_data.get_team_count();
						}
						else if( e_friendship._e_friend == l_condi._e_friendship )
						{
							obj_control l_obj_self = mgr_obj.singleton.get_self_control();
							if(null == l_obj_self)
							{
								l_condi._count = l_condi._limit_count;
								l_condi._is_loaded_all = true;
								
								break;
							}
							
							l_obj_self.set_pvp_team_change(l_condi._res_idx);
							
							l_condi._limit_count = l_obj_self.get_pvp_team_member_count(l_condi._res_idx);
						}						
						
					} while( false );
					#endregion
					
					#region variable form
					// The form override runs after the table step. The team data lookup and the
					// pvp team switch therefore use the authored _res_idx, and only later calls
					// see the replaced value.
					if( e_quest_form_type._none != l_condi._form )
					{
						int l_org = l_condi._res_idx;
						int l_val = l_condi._tf_group;
						
						info_quest_form l_form = _owner.get_form();
						if( null != l_form )
						{
							int l_err = l_form.get_value_enemy_pos( l_condi._form, ref l_org, ref l_val );
							if( -1 < l_err )
							{
								l_condi._res_idx = l_org;
								l_condi._tf_group = l_val;
							}
							else
							{
								Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_org ) );
							}
						}
						else
						{
							Debug.Log( string.Format( "{0}, {1} is not exist quest form", l_condi._type, l_condi._form ) );
						}
					}
					#endregion
					
					// first process
					l_condi._start = true;
				}
				
				#region complete process
				if( l_condi._count >= l_condi._limit_count )
				{
					l_b_complete = true;
				}
				#endregion
				
				#region next process
				if( false == l_b_complete )
				{
					l_condi._time += Time.deltaTime;
				}
				
				if( false == l_b_complete && l_condi._time > l_condi._interval_time )
				{
					l_condi._time = 0.0f;
					
					// Friendships other than enemy or friend still count up without creating
					// anyone.
					if( e_friendship._e_enemy == l_condi._e_friendship )
					{
						create_team_pvp_char( l_condi );
					}
					else if( e_friendship._e_friend == l_condi._e_friendship )
					{
						create_team_pvp_my_char( l_condi );
					}
					
					l_condi._count++;
				}
				#endregion
				
				#region stop process
				if(!l_b_complete )
				{
					continue;
				}
				
				#endregion
				
				#region last loading process
				if( false == l_condi.is_loaded_all() )
				{
					continue;
				}
				#endregion
				
				#region last process
				bool l_check = check_rule_sub( l_condi );
				if(l_condi._block == 1)
				{
					continue;
				}
				
				if( l_check )
				{
					return true;
				}
				#endregion
			}
			else if(l_condi._type == e_qt_condi._e_check_win_tvt)
			{
				bool l_b_complete = false;
				// is_win_team_pvp is queried for the friendship and _res_idx on every call. The
				// entry completes when the result equals _boolean, and completion stays set even
				// if the result later changes.
				bool l_b_win_my_team = is_win_team_pvp( l_condi._e_friendship, l_condi._res_idx );
				
				if(!l_condi._start)
				{
					// The win result is taken each frame (above).
					if(is_win_team_pvp( l_condi._e_friendship, l_condi._res_idx ))
					{
						l_b_win_my_team = true;
					}
					else
					{
						l_b_win_my_team = false;
					}
					
					l_condi._start = true;
				}
				
				if(l_condi._boolean == l_b_win_my_team)
				{
					l_condi._complete = true;
				}
				
				if(!l_condi._complete )
				{
					continue;
				}
				
				bool l_check = check_rule_sub( l_condi );
				if(l_condi._block == 1)
				{
					continue;
				}
				
				if( l_check )
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_clear_tvt)
			{
				bool l_b_complete = false;
				
				if(!l_condi._start)
				{
					// Clears team battle side _res_idx: enemies through the quest manager, friends
					// through the player's controller. Completes either way and checks in the same
					// call.
					if( e_friendship._e_enemy == l_condi._e_friendship )
					{
						mgr_quest.singleton.clear_team_pvp_by_idx( l_condi._res_idx );
					}
					else if( e_friendship._e_friend == l_condi._e_friendship )
					{
						obj_control l_obj_self = mgr_obj.singleton.get_self_control();
						if(null != l_obj_self)
						{
							l_obj_self.clear_team_pvp_by_idx( l_condi._res_idx );
						}
					}
					
					l_condi._complete = true;
					l_condi._start = true;
				}
				
				if(!l_condi._complete )
				{
					continue;
				}
				
				bool l_check = check_rule_sub( l_condi );
				if(l_condi._block == 1)
				{
					continue;
				}
				
				if( l_check )
				{
					return true;
				}
			}
			else if(l_condi._type == e_qt_condi._e_change_qt_state)
			{
				if(!l_condi._start)
				{
					// Switches the active quest, if any, to state _state and completes.
					obj_quest l_active_quest = mgr_quest.singleton.get_active();
					if(null != l_active_quest)
					{
						l_active_quest.change_state(l_condi._state);
					}
					
					l_condi._complete = true;
					l_condi._start    = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_create_crusader)
			{
				// Spawns a crusader side. Enemy sides take _limit_count from the living members of
				// the quest manager's crusader team; friend sides take it from the player's living
				// active team members. A missing team or controller forces completion with nothing
				// spawned. One character per interval is then created, and the entry waits for
				// is_loaded_all.
				bool l_b_complete = false;
				obj_avatar_team l_team = null;

				if( false == l_condi._start )
				{
					#region load table data
					do
					{
                        if( e_friendship._e_enemy == l_condi._e_friendship )
                        {
                            l_team = mgr_quest.singleton._team_enemy_crusader;

                            if(null == l_team)
                            {
                                l_condi._count = l_condi._limit_count;
                                l_condi._is_loaded_all = true;

                                break;
                            }

                            l_condi._limit_count = l_team.get_count_no_dead();
                        }
						else if( e_friendship._e_friend == l_condi._e_friendship )
						{
							obj_control l_obj_self = mgr_obj.singleton.get_self_control();
							if(null == l_obj_self)
							{
								l_condi._count = l_condi._limit_count;
								l_condi._is_loaded_all = true;
								
								break;
							}

                            l_condi._limit_count = l_obj_self.get_count_active_team_no_dead();
						}
						
					} while( false );
					#endregion
                    
                    #region variable form
                    if( e_quest_form_type._none != l_condi._form )
                    {
                        int l_org = l_condi._res_idx;
                        int l_val = l_condi._tf_group;
                        // With a form, get_value always sets l_val first. For enemies,
                        // get_value_enemy_pos then decides both values and whether they are
                        // committed. For friends, l_err keeps its initial 1, so _tf_group always
                        // takes get_value's result and _res_idx is written back unchanged.
                        int l_err = 1;

                        info_quest_form l_form = _owner.get_form();
                        if( null != l_form )
                        {
                            l_val = l_form.get_value(l_condi._form);

                            if(e_friendship._e_enemy == l_condi._e_friendship)
                            {
                                l_err = l_form.get_value_enemy_pos(l_condi._form, ref l_org, ref l_val);
                            }

                            if(-1 < l_err)
                            {
                                l_condi._res_idx = l_org;
                                l_condi._tf_group = l_val;
                            }
                            else
                            {
                                Debug.Log( string.Format( "{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_org ) );
                            }
                        }
                        else
                        {
                            Debug.Log( string.Format( "{0}, {1} is not exist quest form", l_condi._type, l_condi._form ) );
                        }
                    }
                    #endregion

                    // first process
                    l_condi._start = true;
                }
                
                #region complete process
                if( l_condi._count >= l_condi._limit_count )
                {
                    l_b_complete = true;
                }
                #endregion
                
                #region next process
                if( false == l_b_complete )
                {
                    l_condi._time += Time.deltaTime;
                }
                
                if( false == l_b_complete && l_condi._time > l_condi._interval_time )
                {
                    l_condi._time = 0.0f;
                    
                    if( e_friendship._e_enemy == l_condi._e_friendship )
                    {
                        create_crusader_char( l_condi );
                    }
                    else if( e_friendship._e_friend == l_condi._e_friendship )
                    {
                        create_crusader_my_char( l_condi );
                    }
                    
                    l_condi._count++;
                }
                #endregion
                
                #region stop process
                if(!l_b_complete )
                {
                    continue;
                }
                
                #endregion
                
                #region last loading process
                if( false == l_condi.is_loaded_all() )
                {
                    continue;
                }
                #endregion
                
                #region last process
                bool l_check = check_rule_sub( l_condi );
                if(l_condi._block == 1)
                {
                    continue;
                }
                
                if( l_check )
                {
                    return true;
                }
                #endregion
			}
			else if(l_condi._type == e_qt_condi._e_cam_orbit)
			{
				// Applies the same form override as cam_pos, then switches the orbit camera's
				// min/max setup to the scene camera info at _camera. Without that info nothing
				// changes. Completes regardless.
				if(!l_condi._start)
				{
					if(null != mgr_loader.singleton)
					{
						db_scene l_scene = mgr_loader.singleton._db_scene;
						if(null != l_scene)
						{
                            int l_val1 = l_condi._camera;
                            int l_val2 = l_condi._battle_area;

                            // 통합 form
                            if(e_quest_form_type._none != l_condi._form)
                            {
                                info_quest_form l_form = _owner.get_form();
                                if(null != l_form)
                                {
                                    l_val1 = l_form.get_value(l_condi._form);
                                    l_val2 = l_form.get_value(l_condi._form);

                                    if(-1 < l_val1)
                                    {
                                        l_condi._camera = l_val1;
                                        l_condi._battle_area = l_val2;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", l_condi._type, l_condi._form, l_val1));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", l_condi._type, l_condi._form));
                                }
                            }

							pd_look_game_point l_pd_game_point = l_scene.get_camera_info(l_condi._camera);
							if(null != l_pd_game_point)
							{
								mgr_loader.singleton._dh_cam.switch_orbit_cam_min_max(l_pd_game_point.gameObject.transform, l_pd_game_point._tf_target.transform);
							}
						}
					}

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
					{
						continue;
					}
					if(l_check)
					{
						return true;
					}
				}
			}
			else if(l_condi._type == e_qt_condi._e_view_ui_stop)
			{
				if(!l_condi._start)
				{
					// Shows or hides the reward HUD's stop element by _boolean when both exist,
					// and completes either way.
					if(null != mgr_gui.singleton._pl_hud_reward)
					{
						ui_panel_hud_reward l_pl = mgr_gui.singleton._pl_hud_reward;
						if(null != l_pl._ui_stop)
						{
							l_pl._ui_stop.SetActive( l_condi._boolean );
						}
					}

					l_condi._start    = true;
					l_condi._complete = true;
				}
				else
				{
					if(!l_condi._complete)
					{
						continue;
					}

					bool l_check = check_rule_sub(l_condi);
					if(l_condi._block == 1)
						continue;
					if(l_check)
					{
						return true;
					}
				}
			}
		}

		// No entry fired in this pass; incomplete and blocked entries wait for the next call.
		return false;
	}


}
