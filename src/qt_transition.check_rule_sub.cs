/*
 * Evaluates one level of a quest condition tree and, where a child node is satisfied, recurses
 * into that child's own children, so one call covers the whole tree below p_condi. Each child
 * keeps its progress in _start and _complete: usually the first call that reaches it performs the
 * node's action, such as spawning, moving the camera, requesting UI or changing the time scale,
 * and sets _start, and later calls wait on _complete, which the code either sets at once or leaves
 * unset so the child waits until it changes. Timers advance by Time.deltaTime, so the tree only
 * makes progress over repeated calls. The result is true as soon as one child is satisfied, has
 * _block other than 1 and has a subtree that also returns true, and a node with no children counts
 * as satisfied. Besides the condition objects, the code reads and clears scratch lists held on
 * this component and drives singleton managers for quests, objects, GUI, input, loading, sound and
 * the prologue.
 */
using UnityEngine;

public partial class qt_transition : MonoBehaviour
{

    /// <summary>
    /// Returns true when some child of p_condi, taken in array order, is satisfied, not blocked and
    /// has a subtree that returns true, and returns false when no child qualifies on this call.
    /// Earlier children run their actions first, and once a passing path is found the later
    /// children are not visited on this call. Calling it twice in one frame advances every timer
    /// twice. Example: with child A satisfied, _block 1 and no children, and child B satisfied,
    /// _block 0 and no children, A is skipped and B makes the call return true.
    /// </summary>
    public bool check_rule_sub(qt_condi p_condi)
    {
        // _child_condi must not be null, because reading Length would throw; a zero-length array
        // is the base case of the recursion.
        int cntSub = p_condi._child_condi.Length;
        if (cntSub == 0)
        {
            // A childless node has nothing left to wait for, so the recursive call made for a
            // satisfied leaf child yields true and lets that leaf end the search for its parent.
            return true;
        }

        // Children are visited in array order on each call until one ends the search. A child that
        // is skipped keeps its _start, _complete, counters and timers, and is looked at again on
        // the next call.
        for (int i = 0; i < cntSub; i++)
        {
            qt_condi condiSub = p_condi._child_condi[i];
            // Hunt children only test game state and start nothing themselves. Each sub-type
            // produces either a count in cond_val that is compared with _limit_count, or a yes or
            // no answer in force that is used when check_true is set.
            if (condiSub._type == e_qt_condi._e_hunt)
            {
                // cond_val stays 0 for a sub-type that never assigns it, so a count-based child
                // whose sub-type is not recognised passes only if _limit_count is zero or less.
                int cond_val = 0;
                bool force = false;
                // check_true switches the test further down from the count threshold to the force
                // flag.
                bool check_true = false;
                if (condiSub._type_hunt == e_sub_hunt._e_kill_count)
                {
                    // Kill counts come from the running tallies _cnt_enemy and _cnt_friend on this
                    // component; a friendship other than enemy or friend leaves cond_val at 0.
                    if (condiSub._e_friendship == e_friendship._e_enemy)
                    {
                        cond_val = _cnt_enemy;
                    }
                    else if (condiSub._e_friendship == e_friendship._e_friend)
                    {
                        cond_val = _cnt_friend;
                    }
                }
                else if (condiSub._type_hunt == e_sub_hunt._e_kill_target)
                {
                    // The perform result is looked up by condition type and code before the limit
                    // test, although a limit of zero or less returns before the result is ever
                    // used.
                    perform_result pRes = get_perform_result(condiSub._type, condiSub._code);
                    // A required count of zero or less ends the whole call with true at once,
                    // without recursing into this child and without looking at its _block value.
                    if (condiSub._limit_count <= 0)
                    {
                        return true;
                    }
                    // No recorded result means there is nothing to count yet, so the child is
                    // skipped on this call and tested again on the next.
                    if (pRes == null)
                    {
                        continue;
                    }
                    // Example: with _limit_count 3, a result count of 2 fails the threshold test
                    // below and the child is skipped; a count of 3 or more passes and the child
                    // recurses.
                    cond_val = pRes._count;

                }
                else if (condiSub._type_hunt == e_sub_hunt._e_my_team)
                {
                    // The my_team test passes only when the player's self control and its active
                    // avatar team both exist and the team reports every member dead; a missing
                    // control or team leaves force false.
                    check_true = true;

                    obj_control pOCon = mgr_obj.singleton.get_self_control();
                    if (null != pOCon)
                    {
                        obj_avatar_team actTeam = pOCon.get_active_avatar_team();
                        if (null != actTeam)
                        {
                            if (actTeam.is_dead_all())
                            {
                                force = true;
                            }
                        }
                    }
                }
                else if (condiSub._type_hunt == e_sub_hunt._e_enemy_all)
                {
                    check_true = true;
                    // When a crusader enemy team is present only that team is tested; otherwise
                    // the quest manager's check over all enemies decides.
                    if (mgr_quest.singleton._team_enemy_crusader != null)
                    {
                        if (mgr_quest.singleton._team_enemy_crusader.is_dead_all())
                        {
                            force = true;
                        }
                    }
                    else
                    {
                        if (mgr_quest.singleton.is_dead_all_enemy())
                        {
                            force = true;
                        }
                    }
                }
                else if (condiSub._type_hunt == e_sub_hunt._e_siege)
                {
                    check_true = true;

                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            // force starts true and is cleared by the first listed siege index
                            // that has not collapsed, so an empty _lst_res passes as soon as the
                            // scene database exists. Example: indices 1 and 2 with only 1
                            // collapsed give false; without a loader or scene database force stays
                            // false.
                            force = true;
                            foreach (int idx in condiSub._lst_res)
                            {
                                if (!dbSc.is_collapse_siege(idx))
                                {
                                    force = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (condiSub._type_hunt == e_sub_hunt._e_siege_my_team)
                {
                    check_true = true;

                    obj_control pOCon = mgr_obj.singleton.get_self_control();
                    if (null != pOCon)
                    {
                        // The siege_my_team test passes only when a self control exists and
                        // reports its siege team as all dead; without a self control force stays
                        // false.
                        force = true;
                        if (!pOCon.is_dead_all_siege_team())
                        {
                            force = false;
                        }
                    }
                }

                // Flag-based sub-types need force to be true, count-based ones need cond_val to
                // reach _limit_count. A failing child is skipped without recursing, so nothing in
                // its subtree runs or starts on this call.
                if (check_true)
                {
                    if (false == force)
                    {
                        continue;
                    }
                }
                else
                {
                    if (condiSub._limit_count > cond_val)
                    {
                        continue;
                    }
                }

                // Only a satisfied hunt child recurses, and its subtree may itself start actions
                // during this same call.
                bool check_sub = check_rule_sub(condiSub);
                if (check_sub)
                {
                    // A blocked child's subtree is still evaluated, with all its side effects, but
                    // its success never reaches the caller; the search moves on to the next child
                    // instead.
                    if (condiSub._block == 1)
                    {
                        continue;
                    }
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_collect)
            {
                // Collect children count results keyed by NPC code and compare them with _count
                // rather than _limit_count. Example: _count 5 with a result count of 4 is skipped,
                // while a result count of 5 passes.
                perform_result pRes = get_perform_result_by_npc_code(condiSub._code);

                int cond_val = 0;
                if (pRes == null)
                {
                    continue;
                }
                cond_val = pRes._count;

                if (condiSub._count > cond_val)
                {
                    continue;
                }

                // Here the subtree runs before the block test, so a blocked collect child still
                // advances its children on every call in which its own count is met.
                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_delete_avatar)
            {
                // The delete action runs once, on the first visit, and completes immediately; the
                // recursion into its children waits for the next call, which reaches the else
                // part.
                if (!condiSub._start)
                {
                    // _type_delete chooses between clearing every avatar and removing only one
                    // side by friendship; any other value deletes nothing but still marks the
                    // child complete.
                    if (condiSub._type_delete == e_sub_del._e_all)
                    {
                        mgr_quest.singleton.clear_all_avatar();
                    }
                    else if (condiSub._type_delete == e_sub_del._e_enemy)
                    {
                        mgr_quest.singleton.remove_char_by_friendship(e_friendship._e_enemy);
                    }
                    else if (condiSub._type_delete == e_sub_del._e_friend)
                    {
                        mgr_quest.singleton.remove_char_by_friendship(e_friendship._e_friend);
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    // Once started, this child is a plain gate on _complete, which the first visit
                    // already set, so later calls go straight to the recursion.
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_gaurd)
            {
            }
            else if (condiSub._type == e_qt_condi._e_talk)
            {
            }
            else if (condiSub._type == e_qt_condi._e_region)
            {
            }
            else if (condiSub._type == e_qt_condi._e_create)
            {
            }
            else if (condiSub._type == e_qt_condi._e_npc_move)
            {
                if (!condiSub._start)
                {
                    // Asks the quest manager to move the characters of the given friendship on
                    // transform group _tf_group, passing qt_query_arrive with the request. Nothing
                    // in this branch sets _complete, so later calls skip the child until that flag
                    // changes.
                    mgr_quest.singleton.request_move(condiSub._tf_group, condiSub._e_friendship, condiSub.qt_query_arrive);
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }

            }
            else if (condiSub._type == e_qt_condi._e_complete_create)
            {
                // check becomes true once the spawn count reaches the limit. It is computed before
                // this call's spawn, so the call that spawns the last unit still skips the child
                // and the following call is the first that can pass.
                bool check = false;

                // The setup block runs once and is skipped entirely for externally fed children,
                // which then spawn against whatever _count, _limit_count and resource slots they
                // already hold, without ever setting _start here.
                if (!condiSub._external_input && !condiSub._start)
                {
                    // A quest form, when one is set, can replace both the resource index and the
                    // transform group through ref arguments; a negative lookup result keeps the
                    // stored values and only logs the mismatch.
                    if (condiSub._form != e_quest_form_type._none)
                    {
                        int res_idx = condiSub._res_idx;
                        int tf_idx = condiSub._tf_group;
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            int check_v = form.get_value_enemy_pos(condiSub._form, ref res_idx, ref tf_idx);
                            if (check_v > -1)
                            {
                                condiSub._res_idx = res_idx;
                                condiSub._tf_group = tf_idx;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, res_idx));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    // calc_package_prob fills the shared _lst_enemy_package for the resource
                    // index. When it returns false the child sets _count to its limit and
                    // _is_loaded_all, so spawning is skipped and the child can pass without
                    // creating anything.
                    bool checkDt = table_enemy.singleton.calc_package_prob(condiSub._res_idx, ref _lst_enemy_package);
                    if (!checkDt)
                    {
                        condiSub._count = condiSub._limit_count;
                        condiSub._is_loaded_all = true;
                    }
                    else
                    {
                        // Only the first _limit_count package entries are written into the child's
                        // resource slots; extra entries advance idx but are ignored. Example: a
                        // limit of 2 with four packages fills slots 0 and 1.
                        int idx = 0;
                        foreach (info_enemy_package tenemy in _lst_enemy_package)
                        {
                            if (idx < condiSub._limit_count)
                            {
                                condiSub.set_res_lst(idx, tenemy.info_enemy_id);
                            }

                            idx++;
                        }
                    }

                    // The quest manager's list of created instances is emptied once during setup,
                    // before this child's first spawn.
                    mgr_quest.singleton._lst_inst_create.Clear();
                    condiSub._start = true;
                }

                if (condiSub._count >= condiSub._limit_count)
                    check = true;

                // The spawn timer only accumulates while units remain to be created, so a finished
                // child stops counting time.
                if (!check)
                    condiSub._time += Time.deltaTime;

                // One unit is created per elapsed interval: the timer must exceed _interval_time
                // strictly and restarts at zero, dropping any overshoot. Example: starting from 0
                // with an interval of 0.5 and 0.2 s frames, the timer reads 0.2, 0.4, 0.6 and
                // spawns on the third frame, then again three frames later.
                if (!check && condiSub._time > condiSub._interval_time)
                {
                    condiSub._time = 0;
                    // _rnd chooses create_npc_rnd_pos instead of create_npc, so the same child can
                    // spawn at random positions rather than fixed ones.
                    if (!condiSub._rnd)
                        create_npc(condiSub);
                    else
                        create_npc_rnd_pos(condiSub);
                    condiSub._count++;
                }

                if (!check)
                {
                    continue;
                }

                // Having spawned every unit is not enough; the child also waits until
                // is_loaded_all reports true before it can recurse.
                if (!condiSub.is_loaded_all())
                {
                    continue;
                }

                // The friend team is built from _lst_comp_con at most once, because the flag is
                // cleared even when no self control exists to build it.
                if (condiSub._build_active_team)
                {
                    obj_control pOCon = mgr_obj.singleton.get_self_control();
                    if (null != pOCon)
                    {
                        pOCon.build_friend_team(ref condiSub._lst_comp_con);
                    }

                    condiSub._build_active_team = false;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }
                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_check_npc)
            {
            }
            else if (condiSub._type == e_qt_condi._e_trigger)
            {
                // A form value, when valid, replaces the stored transform group before the trigger
                // is created; a negative value only logs and keeps _tf_group as it was.
                if (!condiSub._start)
                {
                    int tf_group_idx = condiSub._tf_group;
                    if (condiSub._form != e_quest_form_type._none)
                    {
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            tf_group_idx = form.get_value(condiSub._form);
                            if (tf_group_idx > -1)
                            {
                                condiSub._tf_group = tf_group_idx;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, tf_group_idx));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    // The trigger is created at the first entry of _lst_tf_index, which therefore
                    // must hold at least one element. It receives this condition and query_enter
                    // as its query; nothing in this branch sets _complete.
                    qt_trigger qt_step = mgr_quest.singleton.create_qt_trigger(condiSub._res_idx, condiSub._tf_group, condiSub._lst_tf_index[0]);
                    if (null != qt_step)
                    {
                        qt_step._condi = condiSub;
                        qt_step._query = condiSub.query_enter;
                    }
                    // _start is set even if creation returned null, so a failed creation is not
                    // retried and the child then waits on _complete from the next call on.
                    condiSub._start = true;
                    if (null != qt_step) add_delete(qt_step.gameObject);
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_portal)
            {
                if (!condiSub._start)
                {
                    // Same steps as the trigger case but without the quest-form lookup: the stored
                    // resource index and transform group are used unchanged.
                    qt_trigger qt_step = mgr_quest.singleton.create_qt_trigger(condiSub._res_idx, condiSub._tf_group, condiSub._lst_tf_index[0]);
                    if (null != qt_step)
                    {
                        qt_step._condi = condiSub;
                        qt_step._query = condiSub.query_enter;
                    }
                    condiSub._start = true;
                    if (null != qt_step) add_delete(qt_step.gameObject);
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_trigger_dir)
            {
                if (!condiSub._start)
                {
                    // The directional trigger additionally receives _code as its value and
                    // query_sel_dir as its query; completion is not set in this branch.
                    qt_trigger_dir qt_step = mgr_quest.singleton.create_qt_trigger_dir(condiSub._res_idx, condiSub._tf_group, condiSub._lst_tf_index[0]);
                    if (null != qt_step)
                    {
                        qt_step._set_value = condiSub._code;
                        qt_step._condi = condiSub;
                        qt_step._query = condiSub.query_sel_dir;
                    }
                    condiSub._start = true;

                    if (null != qt_step) add_delete(qt_step.gameObject);
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_dialog)
            {
                if (!condiSub._start)
                {
                    // check_v stays -1 unless a form supplies an index, which then replaces
                    // _res_idx as the dialog to request.
                    int check_v = -1;
                    if (condiSub._form != e_quest_form_type._none)
                    {
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            check_v = form.get_value(condiSub._form);
                            if (check_v > -1)
                            {
                                condiSub._res_idx = check_v;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, check_v));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    // The dialog request is sent only when a load callback is set on this
                    // component. _start is set either way, so without that callback nothing in
                    // this branch ever completes the child.
                    if (_cb_dgs_load != null)
                    {
                        mgr_dgs.singleton.request_dgs(condiSub._res_idx, _cb_dgs_load, condiSub);
                    }

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_interface)
            {
                if (!condiSub._start)
                {
                    // For most interface kinds, _delete above zero hides the element and anything
                    // else shows it. Kinds that set view_noti hand callback_interface to the GUI
                    // and leave _complete unset; every other kind completes on this first visit.
                    bool view_noti = false;

                    if (condiSub._e_qt_interface == e_qt_interface._e_pl_skill_slot)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_skill_slot();
                        }
                        else
                        {
                            // The skill slot is requested only when the input manager has a
                            // selected controlled object; otherwise nothing is shown but the child
                            // still completes.
                            if (mgr_input.singleton._con_seleted != null)
                            {
                                mgr_gui.singleton.request_skill_slot(mgr_input.singleton._con_seleted);
                            }
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_bottom_left)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_hud_bottom_left();
                        }
                        else
                        {
                            mgr_gui.singleton.request_hud_bottom_left();
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_main)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_lobby_main();
                        }
                        else
                        {
                            mgr_gui.singleton.request_lobby_main();
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_current)
                    {
                        // For the current panel only the hide direction does anything; with
                        // _delete at zero or below the child just completes.
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.request_finish_current_panel();
                        }
                        else
                        {
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_hud)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_hud();
                        }
                        else
                        {
                            mgr_gui.singleton.request_hud();
                        }
                    }
                    else if(condiSub._e_qt_interface == e_qt_interface._e_pl_tut_hud_char)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_tut_hud_char();
                        }
                        else
                        {
                            mgr_gui.singleton.request_tut_hud_char();
                            Debug.Log("qt trs sub : " + condiSub._e_qt_interface);
                        }                        
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_tut_notice)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_tut_notice();
                        }
                        else
                        {
                            // The notice is requested with _res_idx as its content index and _time
                            // as its second argument.
                            mgr_gui.singleton.request_tut_notice(condiSub._res_idx, condiSub._time);
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_tut_arrow)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_tut_arrow(condiSub._code);
                        }
                        else
                        {
                            mgr_gui.singleton.request_tut_arrow(condiSub._code);
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_tut_click)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_tut_click();
                        }
                        else
                        {
                            // The click prompt is requested whenever the hide flag is off, but it
                            // is attached to the skill slot panel only for the skill slot tutorial
                            // and only when that panel exists.
                            ui_panel_tut_click ui = mgr_gui.singleton.request_tut_click();
                            if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_skill_slot && mgr_gui.singleton._pl_skill_slot != null)
                            {
                                ui_panel_base baseUI = mgr_gui.singleton._pl_skill_slot;
                                ui.set_info(baseUI, condiSub);
                            }
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_battle_msg)
                    {
                        // Battle message, PVP info and the shown timer wrap callback_interface in
                        // a query_empty and set view_noti, so these children stay incomplete after
                        // this visit.
                        mgr_gui.singleton.request_battle_msg(condiSub._code, new query_empty(condiSub.callback_interface));
                        view_noti = true;
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_pvp_info)
                    {
                        mgr_gui.singleton.request_panel_pvp_info(new query_empty(condiSub.callback_interface), condiSub._res_idx);
                        view_noti = true;
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_boss_ui)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_hud_boss();
                        }
                        else
                        {
                            obj_container pB = mgr_quest.singleton.get_boss();
                            if (null != pB)
                            {
                                mgr_gui.singleton.request_hud_boss(pB);
                            }
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_time)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_hud_time();
                        }
                        else
                        {
                            mgr_gui.singleton.request_hud_time(new query_empty(condiSub.callback_interface), condiSub._boolean);
                            view_noti = true;
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_minimap)
                    {
                        // The minimap is requested with no callback regardless of _delete, and the
                        // child completes.
                        mgr_gui.singleton.request_hud_minimap(null);
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_block_ui)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.disappear_pl_block_ui();
                        }
                        else
                        {
                            mgr_gui.singleton.request_pl_block_ui();
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_fade)
                    {
                        // Fade reverses the usual test: _delete at zero or below fades in and
                        // above zero fades out, both over _time seconds and without a callback.
                        if (condiSub._delete <= 0)
                        {
                            mgr_gui.singleton.request_fade_in(null, condiSub._time);
                        }
                        else
                        {
                            mgr_gui.singleton.request_fade_out(null, condiSub._time);
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_view_hud)
                    {
                        if (condiSub._delete > 0)
                        {
                            mgr_gui.singleton.active_hud_for_pd(false);
                        }
                        else
                        {
                            mgr_gui.singleton.active_hud_for_pd(true);
                        }
                    }
                    else if (condiSub._e_qt_interface == e_qt_interface._e_pl_load)
                    {
                        // The load panel gets its continue flag before being asked to finish; if
                        // no load panel exists the child still completes.
                        if (mgr_gui.singleton._pl_load != null)
                        {
                            mgr_gui.singleton._pl_load._b_ctl_continue = true;
                            mgr_gui.singleton._pl_load.request_finish();
                        }
                    }

                    // Only non-notifying kinds complete here; an unrecognised _e_qt_interface also
                    // reaches this point and completes without doing anything.
                    if (false == view_noti)
                    {
                        condiSub._complete = true;
                    }
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_player_pos)
            {
                if (!condiSub._start)
                {
                    // The team is reset to its initial transforms, then slots 0 to 4 are placed at
                    // the scene's team positions for the chosen group. The child completes even
                    // when the loader or scene database is missing.
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            obj_control pOCon = mgr_obj.singleton.get_self_control();
                            pOCon.set_active_team_init_transform();
                            // team_id uses a valid form value in place of _tf_group for this
                            // placement only; unlike most branches, the form value is not written
                            // back to the condition.
                            int team_id = condiSub._tf_group;
                            if (condiSub._form != e_quest_form_type._none)
                            {
                                info_quest_form form = _owner.get_form();
                                if (null != form)
                                {
                                    int tf_idx = form.get_value(condiSub._form);
                                    if (tf_idx > -1)
                                    {
                                        team_id = tf_idx;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, tf_idx));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                                }
                            }

                            // Five team slots are placed; get_team_pos is asked for each of them,
                            // and the transforms are applied only when a self control exists.
                            for (int j = 0; j < 5; j++)
                            {
                                Transform tf = dbSc.get_team_pos(team_id, j);
                                if (null != pOCon)
                                {
                                    pOCon.set_tf_active_team(team_id, j, tf);
                                }
                            }
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_player_active)
            {
                if (!condiSub._start)
                {
                    // Enables or disables the active team according to _boolean; the loader check
                    // gates only the call, and the child completes in every case.
                    if (null != mgr_loader.singleton)
                    {
                        obj_control pCon = mgr_obj.singleton.get_self_control();
                        if (null != pCon)
                        {
                            pCon.set_eanble_active_team(condiSub._boolean);
                        }
                    }

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_player_state_ai)
            {
                if (!condiSub._start)
                {
                    // Switches the player's AI state to _state when a self control exists; the
                    // child completes whether or not one was found.
                    if (null != mgr_loader.singleton)
                    {
                        obj_control pOCon = mgr_obj.singleton.get_self_control();
                        if (null != pOCon)
                        {
                            pOCon.change_state_ai(condiSub._state);
                        }
                    }

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_player_move_path)
            {
                if (!condiSub._start)
                {
                    // Each of the five team slots is sent along a path to the group's positions
                    // with qt_query_arrive as the arrival query, then the team moves to the
                    // movable layer. _complete is not set here, so later calls wait for it.
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            // A valid form value is stored into _tf_group, which the movement loop
                            // below reads for every slot.
                            int tf_group_idx = condiSub._tf_group;
                            if (condiSub._form != e_quest_form_type._none)
                            {
                                info_quest_form form = _owner.get_form();
                                if (null != form)
                                {
                                    tf_group_idx = form.get_value(condiSub._form);
                                    if (tf_group_idx > -1)
                                    {
                                        condiSub._tf_group = tf_group_idx;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, tf_group_idx));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                                }
                            }

                            obj_control pOCon = mgr_obj.singleton.get_self_control();
                            for (int j = 0; j < 5; j++)
                            {
                                Transform tf = dbSc.get_team_pos(condiSub._tf_group, j);
                                if (null != pOCon)
                                {
                                    pOCon.request_move_dt_by_path(j, null, condiSub.qt_query_arrive, tf);
                                }

                            }

                            if (null != pOCon)
                            {
                                pOCon.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
                            }
                        }
                    }

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_ui_tutorial)
            {
                // While incomplete, each call re-resolves which panel the tutorial guide should
                // point at, so the guide follows the panel as it opens and closes. Unlike most
                // branches, the completion check below runs on this same call.
                if (condiSub._complete == false)
                {
                    ui_panel_base baseUI = null;
                    bool check_active = false;
                    // _e_pl_tut_none has nothing to show: it completes and skips the recursion
                    // until the next call.
                    if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_none)
                    {
                        condiSub._start = true;
                        condiSub._complete = true;
                        continue;
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_skill_slot)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_hud_top_left.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_lobby_shop)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_bottom_right.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_shop_hero.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_shop_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_result_close)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_shop_result.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_premium)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_shop_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_normal)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_shop_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_shop_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_shop_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_buy)
                    { 
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_socket_buy_popup.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_gacha_buy_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_gacha_result.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_admin)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_top_right.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_info)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_own_avatar.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_select)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_start)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_success)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_success.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_growup_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant_success)
                    {
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_select_party)
                    {
                        // Deprecated kinds report an error on every call while the child is
                        // incomplete and, with no panel found, close any open tutorial guide.
                        log_reporter.ReportError("deprecated");
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_add_party)
                    {
                        log_reporter.ReportError("deprecated");
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_own_avatar.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_bottom_left.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_friends)
                    {
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_result)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_result.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_item_admin)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_top_right.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_item_info)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_own_item.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_item_equip)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_own_item_detail.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_item_equip_select)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_equip_by_item.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_item_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_own_item.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_team_admin)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_lobby_top_right.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_team_back ||
                            condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_team_recommend_party ||
                            condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_team_save_party ||
                            condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_team_hero_select)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_shop_drag)
                    {
                        // Shop drag completes once the shop reports the drag finished and
                        // otherwise re-arms the drag hint each call; without a shop panel nothing
                        // happens and the child keeps waiting.
                        if (mgr_gui.singleton._pl_shop != null)
                        {
                            if (mgr_gui.singleton._pl_shop.is_tut_dragfinish())
                            {
                                condiSub._start = true;
                                condiSub._complete = true;
                                continue;
                            }
                            else
                            {
                                mgr_gui.singleton._pl_shop.on_tut_drag();
                            }
                        }
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_info_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_information_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_user_levelup_back)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_user_levelup.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_select_back ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_select)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_world_map_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_back ||
                            condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_list)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_local_map.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_info_ready)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_dungeon_ready.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_make_party)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_ready_start ||
                            condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_dungeon_ready_friend)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_team_new.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_episode_select_back ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_episode_select)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_episode_map.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_episode_group_popup)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_episode_popup.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_lobby_menu)
                    {
                        // Lobby menu acts at once: _code 0 hides the lobby main and any other
                        // value shows it. The child completes, closes any open guide since no
                        // panel is targeted, and recurses on this same call.
                        if (condiSub._code == 0)
                        {
                            mgr_gui.singleton.active_lobby_main(false);
                        }
                        else
                        {
                            mgr_gui.singleton.active_lobby_main(true);
                        }

                        condiSub._start = true;
                        condiSub._complete = true;
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_admin_back ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_skill ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_skill_levelup ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant_rune ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_growup ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant ||
                        condiSub._e_qt_tut == e_qt_tutorial._e_hero_select)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_avatar_info.type_name());
                    }
                    else if (condiSub._e_qt_tut == e_qt_tutorial._e_pl_tut_hero_enchant_rune_equip)
                    {
                        baseUI = mgr_gui.singleton.get_ui_pl(ui_panel_combine_item.type_name());
                    }

                    // A found panel means the guide should be shown over it. baseUI stays null for
                    // kinds with no mapped panel, for the empty cases and whenever the looked-up
                    // panel is not open.
                    if (null != baseUI)
                    {
                        check_active = true;
                    }

                    // The guide panel is cast from get_ui_pl's result; an existing guide is
                    // retargeted, otherwise a new one is requested and given the same panel and
                    // condition.
                    ui_panel_tuto_index tutoUI = (ui_panel_tuto_index)mgr_gui.singleton.get_ui_pl(ui_panel_tuto_index.type_name());
                    if (check_active)
                    {
                        if (tutoUI != null)
                        {
                            tutoUI.set_info(baseUI, condiSub);
                        }
                        else
                        {
                            tutoUI = mgr_gui.singleton.request_tuto_ui();
                            tutoUI.set_info(baseUI, condiSub);
                        }
                    }
                    else
                    {
                        // With no target panel the guide is finished if present. Nothing in this
                        // branch completes the panel kinds, so the tutorial panel, which receives
                        // the condition through set_info, is the only thing here that sees it.
                        if (tutoUI != null)
                        {
                            tutoUI.request_finish();
                        }
                    }
                }

                // For the panel kinds this gate holds the subtree back until _complete has been
                // set; the none and drag cases reach it only on a later call because they continue
                // above.
                if (condiSub._complete == false)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_act_tutorial)
            {
                // Action kinds run once and complete. The four selection and skill-click checks
                // poll instead: while the prologue manager reports false, the child is skipped
                // without setting _start, so the check repeats on every call.
                if (!condiSub._start)
                {
                    if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_start) // 튜토리얼 시작
                    {
                        mgr_prologue.singleton.set_Tutorial(true);
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_end) // 튜토리얼 종료
                    {
                        mgr_prologue.singleton.set_Tutorial(false);
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectchar) // 캐릭 선택
                    {
                        if (!mgr_prologue.singleton.is_selectChar())
                        {
                            continue;
                        }
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectdragtchar) // 캐릭 선택
                    {
                        if (!mgr_prologue.singleton.is_selectDragChar())
                        {
                            continue;
                        }
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_selectclicktchar) // 캐릭 선택
                    {
                        if (!mgr_prologue.singleton.is_selectClickChar())
                        {
                            continue;
                        }
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_clickskill) // 스킬체크
                    {
                        if (!mgr_prologue.singleton.is_clickSkill())
                        {
                            continue;
                        }
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_dead_npc) // npc 죽음 처리
                    {
                        mgr_prologue.singleton.set_dead_npc(condiSub._code, condiSub._e_friendship);
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_use_skill) // 스킬 사용 처리
                    {
                        mgr_prologue.singleton.use_skill(condiSub._code);
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_notdead_friend)
                    {
                        // _code of 1 or more turns the prologue's friend-survival flag on; 0 or
                        // below turns it off.
                        if (condiSub._code >= 1)
                        {
                            mgr_prologue.singleton._b_is_notdead_friend = true;
                        }
                        else
                        {
                            mgr_prologue.singleton._b_is_notdead_friend = false;
                        }
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_shake_camera)
                    {
                        // The shake uses the camera's own stored amount and _time as its duration;
                        // without a camera nothing shakes but the child still completes.
                        if (null != mgr_loader.singleton._dh_cam)
                        {
                            mgr_loader.singleton._dh_cam.request_shake(mgr_loader.singleton._dh_cam._v_amount, condiSub._time);
                        }
                    }
                    else if (condiSub._e_qt_tut_action == e_qt_act_tutorial._e_tut_act_pause_battle)
                    {
                        // _time above zero resumes play by unlocking input and restoring time
                        // scale 1; zero or below locks input and freezes time. The 2x speed
                        // preference is not consulted here.
                        if (condiSub._time > 0)
                        {
                            if(null != mgr_input.singleton)
                            {
                                mgr_input.singleton.set_lock_control(false);
                            }
                            Time.timeScale = 1;
                        }
                        else
                        {
                            if(null != mgr_input.singleton)
                            {
                                mgr_input.singleton.set_lock_control(true);
                            }                            
                            Time.timeScale = 0;
                        }
                    }

                    // Every action kind that gets this far completes, including ones that did
                    // nothing, and recursion waits for the next call.
                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {

                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_load_scene)
            {
                if (!condiSub._start)
                {
                    // The next scene comes from the quest form only when _form is the load-scene
                    // kind, otherwise from _res_idx, and query_scene goes with the request.
                    // _complete is not set here, and without a loader the child starts but never
                    // completes in this branch.
                    if (null != mgr_loader.singleton)
                    {
                        if (condiSub._form == e_quest_form_type._load_scene)
                        {
                            info_quest_form form = _owner.get_form();
                            if (null != form)
                            {
                                mgr_loader.singleton.request_next_scene(form.load_scene, condiSub.query_scene);
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                            }
                        }
                        else
                        {
                            mgr_loader.singleton.request_next_scene(condiSub._res_idx, condiSub.query_scene);
                        }
                    }

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_change_state_ai)
            {
                if (!condiSub._start)
                {
                    // Friend applies _state to the player's own AI and to friendly quest
                    // characters; enemy applies it to enemy characters. Any other friendship
                    // starts the child without completing it.
                    if (condiSub._e_friendship == e_friendship._e_friend)
                    {
                        mgr_obj.singleton.change_state_ai_self(condiSub._state);
                        mgr_quest.singleton.change_state_by_friendship(condiSub._state, e_friendship._e_friend);
                        condiSub._complete = true;
                    }
                    else if (condiSub._e_friendship == e_friendship._e_enemy)
                    {
                        mgr_quest.singleton.change_state_by_friendship(condiSub._state, e_friendship._e_enemy);
                        condiSub._complete = true;
                    }

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_cam_pos)
            {
                if (!condiSub._start)
                {
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            // A valid form value replaces both the camera index and the battle
                            // area index with the same number; a negative value only logs and
                            // keeps the stored indices.
                            int cam_idx = condiSub._camera;
                            int area_idx = condiSub._battle_area;

                            if (condiSub._form != e_quest_form_type._none)
                            {
                                info_quest_form form = _owner.get_form();
                                if (null != form)
                                {
                                    cam_idx = form.get_value(condiSub._form);
                                    area_idx = form.get_value(condiSub._form);
                                    if (cam_idx > -1)
                                    {
                                        condiSub._camera = cam_idx;
                                        condiSub._battle_area = area_idx;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, cam_idx));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                                }
                            }

                            // A look point registered for the camera index takes priority and also
                            // sets the switch camera index. Otherwise the scene camera is aimed at
                            // the battle area's centre, and if either is missing the camera is
                            // left alone.
                            pd_look_game_point lkPt = dbSc.get_camera_info(condiSub._camera);
                            if (null != lkPt)
                            {
                                mgr_loader.singleton._dh_cam.set_idx_switch_cam(condiSub._camera);
                                mgr_loader.singleton._dh_cam.setting_cam(lkPt.gameObject.transform, lkPt._tf_target.transform);
                            }
                            else
                            {
                                Camera cam = dbSc.get_camera(condiSub._camera);
                                obj_battle_area area = dbSc.get_battle_area(condiSub._battle_area);
                                if (null != cam && null != area)
                                {
                                    mgr_loader.singleton._dh_cam.setting_cam(cam.gameObject.transform, area._tf_center);
                                }
                            }

                            // When _boolean is set, _time is reused as the camera's distance
                            // damping.
                            if (condiSub._boolean)
                            {
                                mgr_loader.singleton._dh_cam._dist_damping = condiSub._time;
                            }
                        }
                    }

                    // The child completes even when the loader or scene database is missing and
                    // falls through to the completion check on this same call.
                    condiSub._complete = true;
                    condiSub._start = true;
                }

                if (condiSub._complete == false)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_cam_force)
            {
                if (!condiSub._start)
                {
                    // Sets the camera's forced flag from _boolean; the loader check guards only
                    // the call, not the completion.
                    if (null != mgr_loader.singleton)
                    {
                        mgr_loader.singleton._dh_cam.set_fc(condiSub._boolean);
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_cam_switch)
            {
                if (!condiSub._start)
                {
                    // Works like the camera position case, but the move is animated over _time and
                    // callback_arrive is passed along; _complete is not set here, so the child
                    // waits for it.
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            int cam_idx = condiSub._camera;
                            int area_idx = condiSub._battle_area;

                            if (condiSub._form != e_quest_form_type._none)
                            {
                                info_quest_form form = _owner.get_form();
                                if (null != form)
                                {
                                    cam_idx = form.get_value(condiSub._form);
                                    area_idx = form.get_value(condiSub._form);
                                    if (cam_idx > -1)
                                    {
                                        condiSub._camera = cam_idx;
                                        condiSub._battle_area = area_idx;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, cam_idx));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                                }
                            }

                            pd_look_game_point lkPt = dbSc.get_camera_info(condiSub._camera);
                            if (null != lkPt)
                            {
                                mgr_loader.singleton._dh_cam.set_idx_switch_cam(condiSub._camera);
                                mgr_loader.singleton._dh_cam.swich_cam(lkPt.gameObject.transform, lkPt._tf_target.transform, condiSub._time, condiSub.callback_arrive);
                            }
                            else
                            {
                                Camera cam = dbSc.get_camera(condiSub._camera);
                                obj_battle_area area = dbSc.get_battle_area(condiSub._battle_area);
                                if (null != cam && null != area)
                                {
                                    mgr_loader.singleton._dh_cam.swich_cam(cam.gameObject.transform, area._tf_center, condiSub._time, condiSub.callback_arrive);
                                }
                            }
                        }
                    }

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_cam_follow)
            {
                if (!condiSub._start)
                {
                    // Writes _boolean straight to the input manager's follow flag and completes.
                    mgr_input.singleton._b_follow_cam = condiSub._boolean;

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_set_leader)
            {
                if (!condiSub._start)
                {
                    // Selects the active team's leader, falling back to its first member; with
                    // neither, the team selection is reset. The child completes even without a
                    // self control.
                    obj_control pCon = mgr_obj.singleton.get_self_control();
                    if (null != pCon)
                    {
                        obj_container pC = pCon.get_leader_active_team();
                        if (null == pC)
                        {
                            pC = pCon.get_first_member_in_active_team();
                        }

                        if (null == pC)
                        {
                            pCon.rest_select_active_team();
                        }
                        else
                        {
                            mgr_input.singleton.select_player(pC);
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_select_avatar)
            {
                if (!condiSub._start)
                {
                    // _code above zero is a GUI avatar index to select; zero or below selects
                    // nothing. The child completes in either case.
                    if (condiSub._code > 0)
                    {
                        obj_container pC = mgr_gui.singleton.get_avatar_by_idx(condiSub._code);
                        if (null != pC)
                        {
                            mgr_input.singleton.select_player(pC);
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;

                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_input_active)
            {
                if (!condiSub._start)
                {
                    // _boolean is passed to the input manager as the lock state, and the child
                    // completes at once.
                    mgr_input.singleton.set_lock_control(condiSub._boolean);

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    { 
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_calc_fov_active)
            {
                if (!condiSub._start)
                {
                    // Turns the blackboard's field-of-view calculation on or off from _boolean and
                    // completes.
                    mgr_blackboard.singleton.set_calc_fov(condiSub._boolean);

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_player_ui_char_info)
            {
                if (!condiSub._start)
                {
                    // Shows or hides the character info HUD from _boolean and completes.
                    mgr_obj.singleton.view_hud_char_info(condiSub._boolean);
                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_rim_alpha)
            {
                if (!condiSub._start)
                {
                    // Applies _alpha as the quest's rim alpha and completes.
                    mgr_quest.singleton.set_rim_alpha(condiSub._alpha);
                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_rim_color)
            {
                if (!condiSub._start)
                {
                    // Applies _color as the quest's rim colour and completes.
                    mgr_quest.singleton.set_rim_color(condiSub._color);
                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_create_pvp)
            {
                // Spawns the PVP team of quest team data 0, one character per interval, with the
                // same count, timer and load gating as the complete_create case.
                bool check = false;
                if (!condiSub._start)
                {
                    qt_team_data info = mgr_quest.singleton.get_qt_team_data(0);
                    // Without team data the child sets _count to its limit and _is_loaded_all so
                    // nothing spawns; otherwise the limit becomes the team's member count.
                    // Example: a team of 4 spawns four characters across four intervals.
                    if (info == null)
                    {
                        condiSub._count = condiSub._limit_count;
                        condiSub._is_loaded_all = true;
                    }
                    else
                    {
                        condiSub._limit_count = info.get_team_count();
                    }

                    // A valid form lookup can replace the resource index and transform group used
                    // when placing the PVP characters.
                    if (condiSub._form != e_quest_form_type._none)
                    {
                        int res_idx = condiSub._res_idx;
                        int tf_idx = condiSub._tf_group;
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            int check_v = form.get_value_enemy_pos(condiSub._form, ref res_idx, ref tf_idx);
                            if (check_v > -1)
                            {
                                condiSub._res_idx = res_idx;
                                condiSub._tf_group = tf_idx;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, res_idx));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    condiSub._start = true;
                }

                if (condiSub._count >= condiSub._limit_count)
                    check = true;

                if (!check)
                    condiSub._time += Time.deltaTime;

                if (!check && condiSub._time > condiSub._interval_time)
                {
                    condiSub._time = 0;

                    create_pvp_char(condiSub);

                    condiSub._count++;
                }

                if (!check)
                {
                    continue;
                }

                if (!condiSub.is_loaded_all())
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_production_cam)
            {
                if (!condiSub._start)
                {
                    // Does nothing but complete, which still delays the subtree by one call since
                    // recursion waits for the next visit.
                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_pd_cam_pool)
            {
                if (!condiSub._start)
                {
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            // The scene builds its production camera list from _lst_res with
                            // callback_pd_cam; when _reward is above zero a skip panel is
                            // requested with the same callback.
                            dbSc.build_pd_cam_list(condiSub.callback_pd_cam, condiSub._lst_res, condiSub._boolean);
                            if (condiSub._reward > 0)
                            {
                                mgr_gui.singleton.request_pl_skip(condiSub.callback_pd_cam);
                            }
                        }
                        else
                        {
                            // Without a scene database the child completes at once; without a
                            // loader it starts but never completes in this branch.
                            condiSub._complete = true;
                        }
                    }

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_return_pd_cam)
            {
                if (!condiSub._start)
                {
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            // Asks the scene database to return from the production camera, then
                            // completes even if no database exists.
                            dbSc.return_cam_prod();
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_check_time)
            {
                // Three stages over at least three calls: start, poll the owner's _b_expire until
                // it is true, then recurse. The recursion stage is reached only on a call after
                // completion.
                if (!condiSub._start)
                {
                    condiSub._start = true;
                }
                else if (!condiSub._complete)
                {
                    if (null != _owner)
                    {
                        // The owner's expiry flag is copied on each polling call; once the copy is
                        // true the next call moves to the recursion stage.
                        condiSub._complete = _owner._b_expire;
                    }
                }
                else
                {
                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    // A passing subtree first puts the player's AI and every friendly and enemy
                    // quest character into the waiting state before returning true.
                    if (check_sub)
                    {
                        mgr_obj.singleton.change_state_ai_self(StateID.ai_waiting);
                        mgr_quest.singleton.change_state_by_friendship(StateID.ai_waiting, e_friendship._e_friend);
                        mgr_quest.singleton.change_state_by_friendship(StateID.ai_waiting, e_friendship._e_enemy);
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_delay_time)
            {
                if (!condiSub._start)
                {
                    // _t_cur restarts at zero on the first visit, and counting starts on the next
                    // call.
                    condiSub._t_cur = 0;

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        condiSub._t_cur += Time.deltaTime;
                        // Completion needs the accumulated time to exceed _time strictly. Example:
                        // _time 2 with 0.5 s frames gives 0.5, 1.0, 1.5, 2.0, 2.5, so the fifth
                        // counting call completes and recurses on that same call.
                        if (condiSub._t_cur > condiSub._time)
                        {
                            condiSub._complete = true;
                        }
                    }

                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_open_siege)
            {
                if (!condiSub._start)
                {
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            // Opens every siege index listed in _lst_res; an empty list opens
                            // none, and the child completes in every case.
                            foreach (int idx in condiSub._lst_res)
                            {
                                dbSc.open_siege(idx);
                            }
                        }
                    }

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_hidden_boss_hp)
            {
                if (!condiSub._start)
                {
                    // Acts only when a boss exists and the saved panel info is of the hidden type:
                    // the boss's maximum HP is forced from the saved values and its HP bar is
                    // shown at the resulting ratio.
                    obj_container pC = mgr_quest.singleton.get_boss();
                    if (null != pC)
                    {
                        Debug.Log(string.Format("boss {0}, {1}", pC.get_cid(), pC.get_avatar_name()));

                        ui_panel_info info = mgr_blackboard.singleton._save_pl_info;
                        if (info._e_type == ui_panel_info.e_type._hidden)
                        {
                            float c_hp_ratio = 0.0f;

                            pC.force_max_hp(info._value, info._value_1);
                            c_hp_ratio = pC.get_hp_ratio();

                            mgr_gui.singleton.request_ui_boss_hp(pC, c_hp_ratio);
                        }
                    }

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_apply_skill)
            {
                if (!condiSub._start)
                {
                    // _code names the casting enemy and _res_idx the target enemy by enemy id, and
                    // both must be found. _reward is passed as the first argument of apply_skill
                    // and _state as its third. _code of zero or below skips the skill.
                    if (condiSub._code > 0)
                    {
                        obj_container pC_f = mgr_quest.singleton.get_enemy_by_enemy_id(condiSub._code);
                        obj_container pC_t = mgr_quest.singleton.get_enemy_by_enemy_id(condiSub._res_idx);

                        if (null != pC_f && null != pC_t)
                        {
                            Debug.Log(string.Format("#################### {0}, {1}, {2}, {3}", condiSub._type, condiSub._state, pC_f.get_enemy_data().info_id, pC_t.get_enemy_data().info_id));

                            pC_f.apply_skill(condiSub._reward, pC_t, condiSub._state);
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_next_transition)
            {
                if (!condiSub._start)
                {
                    // Asks the active quest to switch to transition _code and ends the quest state
                    // only if the switch succeeds; the child completes either way.
                    obj_quest qt = mgr_quest.singleton.get_active();
                    if (null != qt)
                    {
                        if (qt.set_transition(condiSub._code))
                        {
                            qt.change_state(StateID.qt_end);
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_lock_helper)
            {
                if (!condiSub._start)
                {
                    // Writes _boolean to the input manager's helper lock and completes.
                    mgr_input.singleton._lock_helper = condiSub._boolean;

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_change_layer)
            {
                // The self control is fetched on every call, although only the first visit uses
                // it.
                obj_control pCon = mgr_obj.singleton.get_self_control();

                if (!condiSub._start)
                {
                    // Moves the active team to the character, enemy or movable layer by name; any
                    // other value changes nothing but still completes.
                    if (condiSub._type_layer == e_sub_layer._e_char)
                    {
                        if (null != pCon)
                        {
                            pCon.request_change_layer_active_team(LayerMask.NameToLayer("layer_char"));
                        }
                    }
                    else if (condiSub._type_layer == e_sub_layer._e_enemy)
                    {
                        if (null != pCon)
                        {
                            pCon.request_change_layer_active_team(LayerMask.NameToLayer("layer_enemy"));
                        }
                    }
                    else if (condiSub._type_layer == e_sub_layer._e_movable)
                    {
                        if (null != pCon)
                        {
                            pCon.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_send_net_cmd)
            {
                if (!condiSub._start)
                {
                    // Only the hidden-fail command sends anything: it reports this quest's hidden
                    // dungeon as failed and leaves completion unset, passing callback_net_cmd.
                    // Other command kinds complete at once.
                    if (condiSub._type_net_cmd == e_sub_send_net_cmd._e_hidden_fail)
                    {
                        mgr_quest.singleton.request_hidden_dungeon_end(_owner.get_quest_id(), false, null, new query_empty(condiSub.callback_net_cmd), false);
                    }
                    else
                    {
                        condiSub._complete = true;
                    }

                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_check_auto_play)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                }
                else if (!condiSub._complete)
                {
                    bool val = false;

                    // The stored auto-skill preference is read on each polling call until it
                    // matches _boolean; a missing key reads as 0, meaning off. Recursion happens
                    // on a call after completion.
                    int val_ = PlayerPrefs.GetInt("PLAY_AUTO_SKILL", 0);
                    if (val_ > 0)
                    {
                        val = true;
                    }

                    if (condiSub._boolean == val)
                    {
                        condiSub._complete = true;
                    }
                }
                else
                {
                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_boss_pd_cam)
            {
                if (!condiSub._start)
                {
                    // With no boss the child completes on the spot. Otherwise the boss gets
                    // callback_pd_cam as its state callback and enters its appearance state, the
                    // boss is kept on the condition, a skip panel is offered with the same
                    // callback, and _complete is left unset.
                    obj_container pB = mgr_quest.singleton.get_boss();
                    if (null == pB)
                    {
                        condiSub._complete = true;
                        condiSub._start = true;
                    }
                    else
                    {
                        pB._cb_state = condiSub.callback_pd_cam;
                        pB.change_state_ai(StateID.ai_appearance);
                        condiSub._obj_con = pB;

                        mgr_gui.singleton.request_pl_skip(condiSub.callback_pd_cam);

                        condiSub._start = true;
                    }
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_play_ani)
            {
                if (!condiSub._start)
                {
                    // Stages across calls: the first plays the animations, the second only marks
                    // completion and the third recurses, so the animations get at least two calls
                    // before the subtree runs.
                    condiSub._start = true;

                    foreach (change_ani_data ani_dat in condiSub._lst_ani_dat)
                    {
                        if (!ani_dat.is_enable())
                        {
                            continue;
                        }

                        // Friend entries play on the player's own control and on friendly quest
                        // characters that are not dead; enemy entries play only on living enemy
                        // characters. Disabled entries are skipped.
                        if (ani_dat._type == e_friendship._e_friend)
                        {
                            obj_control pOCon = mgr_obj.singleton.get_self_control();
                            if (null != pOCon)
                            {
                                pOCon.play_ani_self(ani_dat._type_ani, ani_dat._index, ani_dat._mode, ani_dat._speed);
                            }

                            mgr_quest.singleton.play_ani_friendship_no_dead(e_friendship._e_friend, ani_dat._type_ani, ani_dat._index, ani_dat._mode, ani_dat._speed);
                        }
                        else if (ani_dat._type == e_friendship._e_enemy)
                        {
                            mgr_quest.singleton.play_ani_friendship_no_dead(e_friendship._e_enemy, ani_dat._type_ani, ani_dat._index, ani_dat._mode, ani_dat._speed);
                        }
                    }
                }
                else if (!condiSub._complete)
                {
                    condiSub._complete = true;
                }
                else
                {
                    bool check_sub = check_rule_sub(condiSub);
                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_move_path)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    // _count restarts at zero when the move starts.
                    condiSub._count = 0;

                    // tf_group_idx stays -1 unless a form supplies a valid group, which then
                    // overrides the group of every enabled move entry and is written back into
                    // that entry.
                    int tf_group_idx = -1;
                    if (condiSub._form != e_quest_form_type._none)
                    {
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            tf_group_idx = form.get_value(condiSub._form);
                            if (tf_group_idx > -1)
                            {
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, tf_group_idx));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    obj_control pOCon = mgr_obj.singleton.get_self_control();
                    foreach (move_path_data move_dat in condiSub._lst_move_dat)
                    {
                        if (!move_dat.is_enable())
                        {
                            continue;
                        }

                        if (tf_group_idx > -1)
                        {
                            move_dat._tf_group = tf_group_idx;
                        }

                        // Friend entries send the five team slots along paths with respawn info
                        // set, move the team to the movable layer, then ask the quest manager to
                        // move friendly characters on the same group.
                        if (move_dat._type == e_friendship._e_friend)
                        {
                            if (null != mgr_loader.singleton)
                            {
                                db_scene dbSc = mgr_loader.singleton._db_scene;
                                if (null != dbSc)
                                {
                                    for (int j = 0; j < 5; j++)
                                    {
                                        Transform tf = dbSc.get_team_pos(move_dat._tf_group, j);
                                        if (null != pOCon)
                                        {
                                            pOCon.request_move_dt_by_path(j, null, condiSub.qt_query_arrive, tf);
                                            pOCon.set_respawn_info(move_dat._tf_group, j);
                                        }
                                    }

                                    if (null != pOCon)
                                    {
                                        pOCon.request_change_layer_active_team(LayerMask.NameToLayer("layer_movable"));
                                    }

                                    mgr_quest.singleton.request_move_path(move_dat._tf_group, move_dat._type, condiSub.qt_query_arrive);
                                }
                            }
                        }
                        else if (move_dat._type == e_friendship._e_enemy)
                        {
                            // Enemy entries store the number returned by the move request as the
                            // entry's limit.
                            int count = mgr_quest.singleton.request_move(move_dat._tf_group, move_dat._type, condiSub.qt_query_arrive);
                            move_dat.set_limit(count);
                        }
                    }
                }
                else
                {
                    // Completion is not set in this branch, so the child waits here until
                    // _complete changes.
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }

                }
            }
            else if (condiSub._type == e_qt_condi._e_stop_game)
            {
                if (!condiSub._start)
                {
                    // Pausing waits while time is already stopped: the child is skipped without
                    // starting, so it retries each call until the time scale is positive, then
                    // stops any running shake tween on the orbit camera and freezes time.
                    if (condiSub._boolean)
                    {
                        if (Time.timeScale <= 0)
                            continue;

                        if (null != mgr_loader.singleton._dh_cam._orbit_cam)
                        {
                            iTween.Stop(mgr_loader.singleton._dh_cam._orbit_cam.gameObject, "shake");
                        }

                        Time.timeScale = 0;
                    }
                    else
                    {
                        // Resuming restores the stored speed: a 2x preference above zero uses the
                        // GUI's 2x value, otherwise the scale returns to 1.
                        int val = PlayerPrefs.GetInt("PLAY_SPEED_2X", 0);
                        if (val > 0)
                        {
                            Time.timeScale = mgr_gui.singleton._val_2x;
                        }
                        else
                        {
                            Time.timeScale = 1;
                        }
                    }

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_fill_skill_cost)
            {
                if (!condiSub._start)
                {
                    // Asks the GUI to fill the skill cost for _code and completes.
                    mgr_gui.singleton.request_fill_skill_cost(condiSub._code);
                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_check_info)
            {
                if (!condiSub._start)
                {
                    // The quest form is captured once on start; is_check_info is then polled every
                    // call, and on success the recursion runs in that same call.
                    condiSub._quest_form = _owner.get_form();
                    condiSub._start = true;
                }

                if (!condiSub._complete)
                {
                    bool check = condiSub.is_check_info();
                    if (check)
                    {
                        condiSub._complete = true;
                    }
                    else
                    {
                        continue;
                    }
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_check_fill_cost)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                }

                if (!condiSub._complete)
                {
                    // Polls whether the skill cost for _code is filled; on success the recursion
                    // runs in that same call, otherwise the child is skipped.
                    bool check = mgr_gui.singleton.is_fill_skill_cost(condiSub._code);
                    if (check)
                    {
                        condiSub._complete = true;
                    }
                    else
                    {
                        continue;
                    }
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_check_use_skill)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                }

                if (!condiSub._complete)
                {
                    // Once the skill with _code is usable the child completes and immediately
                    // turns that skill's usability off again.
                    bool check = mgr_gui.singleton.enable_skill_use(condiSub._code);
                    if (check)
                    {
                        condiSub._complete = true;

                        mgr_gui.singleton.set_enable_skill_use(condiSub._code, false);
                    }
                    else
                    {
                        continue;
                    }
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_auto_skill)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // The preference is stored as 1 or 0 under the same key the auto-play check
                    // reads, then the GUI is told of the new setting.
                    if (condiSub._boolean)
                    {
                        PlayerPrefs.SetInt("PLAY_AUTO_SKILL", 1);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("PLAY_AUTO_SKILL", 0);
                    }

                    mgr_gui.singleton.request_auto_skill(condiSub._boolean);
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_tut_next_trans)
            {
                if (!condiSub._start)
                {
                    // Same as the next-transition case but acts on the active tutorial quest
                    // instead of the active quest.
                    obj_quest qt = mgr_quest.singleton._active_tut;
                    if (null != qt)
                    {
                        if (qt.set_transition(condiSub._code))
                        {
                            qt.change_state(StateID.qt_end);
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_wait_skill)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // Applies the skill-wait flag to the player's control and to every living
                    // enemy, using the shared _lst_temp as scratch; null entries are skipped.
                    obj_control pOCon = mgr_obj.singleton.get_self_control();
                    if (null != pOCon)
                    {
                        pOCon.request_skill_wait(condiSub._boolean);
                    }

                    _lst_temp.Clear();
                    mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_enemy, ref _lst_temp);

                    foreach (obj_container item in _lst_temp)
                    {
                        if (null == item)
                        {
                            continue;
                        }

                        item.request_skill_wait(condiSub._boolean);
                    }
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_active_scene)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // Completes before acting. The scene part index comes from a valid form value
                    // or, without a form, from _code; a form without a valid value changes
                    // nothing.
                    db_scene dbSc = mgr_loader.singleton._db_scene;
                    if (null != dbSc)
                    {
                        if (condiSub._form != e_quest_form_type._none)
                        {
                            info_quest_form form = _owner.get_form();
                            if (null != form)
                            {
                                int viva_idx = form.get_value(condiSub._form);
                                if (viva_idx > -1)
                                {
                                    dbSc.set_active_scene(viva_idx, condiSub._boolean);
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, viva_idx));
                                }
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                            }
                        }
                        else
                        {
                            dbSc.set_active_scene(condiSub._code, condiSub._boolean);
                        }
                    }
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_remove_drop_eff)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // Removes every drop item effect through the quest manager and completes.
                    mgr_quest.singleton.clear_all_drop_item_eff();
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_check_level_up)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                }
                else
                {
                    if (!condiSub._complete)
                    {
                        bool check_up = false;
                        util_user_data.user_data cur_data;
                        cur_data = new util_user_data.user_data();
                        // After the start call, the level stored for the previous result is
                        // compared with the current user level, and a rise counts as levelled up.
                        util_user_data.get_current_user_data(ref cur_data);

                        if (mgr_quest.singleton._prev_data_for_result._user_data._level < cur_data._level)
                        {
                            check_up = true;
                        }

                        // The child completes when the level-up answer matches _boolean, so
                        // _boolean false waits for no rise. Example: previous 10 and current 11
                        // completes a child with _boolean true.
                        if (check_up == condiSub._boolean)
                        {
                            condiSub._complete = true;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_visible_scene)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    db_scene dbSc = mgr_loader.singleton._db_scene;
                    if (null != dbSc)
                    {
                        // Shows or hides the scene's render objects from _boolean when a scene
                        // database exists.
                        dbSc.set_active_render_obj(condiSub._boolean);
                    }
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_play_bgm)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // _boolean selects background music, played only while a boss exists;
                    // otherwise play_music is used. _delete of 0 passes true as the second
                    // argument and any other value false. The child falls through to recursion on
                    // this call.
                    if (condiSub._boolean)
                    {
                        obj_container pB = mgr_quest.singleton.get_boss();
                        if (null != pB)
                        {
                            if (condiSub._delete == 0)
                            {
                                mgr_sound.singleton.play_bgmusic(condiSub._res_idx, true);
                            }
                            else
                            {
                                mgr_sound.singleton.play_bgmusic(condiSub._res_idx, false);
                            }
                        }
                    }
                    else
                    {
                        if (condiSub._delete == 0)
                        {
                            mgr_sound.singleton.play_music(condiSub._res_idx, true);
                        }
                        else
                        {
                            mgr_sound.singleton.play_music(condiSub._res_idx, false);
                        }
                    }
                }

                if (condiSub._complete == false)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_change_mtl)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // Applies the material switch to the player's control and also records it on
                    // the object manager, then recurses on this same call.
                    obj_control pOCon = mgr_obj.singleton.get_self_control();
                    if (null != pOCon)
                    {
                        pOCon.request_change_mtl(condiSub._boolean);
                    }

                    mgr_obj.singleton._b_change_mtl = condiSub._boolean;
                }

                if (condiSub._complete == false)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_return_active_team)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // Returns the friend active team through the player's control when one exists,
                    // then recurses on this same call.
                    obj_control pOCon = mgr_obj.singleton.get_self_control();
                    if (null != pOCon)
                    {
                        pOCon.return_friend_active_team();
                    }
                }

                if (condiSub._complete == false)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_kill_avatar)
            {
                if (!condiSub._start)
                {
                    // _e_all kills every enemy quest character and the whole active team;
                    // _e_enemy_all only the enemies; _e_my_team only the active team. Other values
                    // kill nothing but still complete.
                    if(condiSub._type_kill == e_sub_kill._e_all)
                    {
                        // The shared _lst_req_temp is cleared before each fill, and entries are
                        // killed only when the lookup reports success; null entries are skipped.
                        _lst_req_temp.Clear();
                        bool check = mgr_quest.singleton.get_char_all_by_friendship(e_friendship._e_enemy , ref _lst_req_temp);
                        if(check)
                        {
                            for(int j=0; j<_lst_req_temp.Count; j++)
                            {
                                obj_container item = _lst_req_temp[j];
                                if(null != item)
                                {
                                    item.apply_dead(null);
                                }
                            }
                        }

                        obj_control pOCon = mgr_obj.singleton.get_self_control();
                        if(null != pOCon)
                        {
                            obj_avatar_team actTeam = pOCon.get_active_avatar_team();
                            if(null != actTeam)
                            {
                                actTeam.apply_dead_all(null);
                            }
                        }
                    }
                    else if(condiSub._type_kill == e_sub_kill._e_enemy_all)
                    {
                        _lst_req_temp.Clear();
                        bool check = mgr_quest.singleton.get_char_all_by_friendship(e_friendship._e_enemy , ref _lst_req_temp);
                        if(check)
                        {
                            for(int j=0; j<_lst_req_temp.Count; j++)
                            {
                                obj_container item = _lst_req_temp[j];
                                if(null != item)
                                {
                                    item.apply_dead(null);
                                }
                            }
                        }
                    }
                    else if(condiSub._type_kill == e_sub_kill._e_my_team)
                    {
                        obj_control pOCon = mgr_obj.singleton.get_self_control();
                        if(null != pOCon)
                        {
                            obj_avatar_team actTeam = pOCon.get_active_avatar_team();
                            if(null != actTeam)
                            {
                                actTeam.apply_dead_all(null);
                            }
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_ui_dungeon_info_popup)
            {
                if (!condiSub._start)
                {
                    // The scene info for _res_idx is looked up; a missing entry shows no popup,
                    // but the child still completes.
                    scene_info info = table_scene.singleton.find_info(condiSub._res_idx);
                    if(info != null)
                    {
                        mgr_gui.singleton.request_dungeon_info_popup_by_scene_info(info);
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_block)
            {
                if (!condiSub._start)
                {
                    // Completes before acting; a valid form value replaces _res_idx, then the
                    // scene block for _res_idx is switched by _boolean. Recursion follows on this
                    // same call.
                    condiSub._start = true;
                    condiSub._complete = true;

                    int check_v = -1;
                    if (condiSub._form != e_quest_form_type._none)
                    {
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            check_v = form.get_value(condiSub._form);
                            if (check_v > -1)
                            {
                                condiSub._res_idx = check_v;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, check_v));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    db_scene dbSc = mgr_loader.singleton._db_scene;
                    if (null != dbSc)
                    {
                        dbSc.active_block(condiSub._res_idx, condiSub._boolean);
                    }
                }

                if (condiSub._complete == false)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_add_buff_stage_end)
            {
                if (!condiSub._start)
                {
                    condiSub._start = true;
                    condiSub._complete = true;

                    // Three passes cover living enemies, living friendly quest characters and the
                    // active team's living members; each pass reuses the shared _lst_add_buff_con,
                    // which is cleared again at the end.
                    _lst_add_buff_con.Clear();
                    mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_enemy, ref _lst_add_buff_con);
                    obj_quest pAct = mgr_quest.singleton.get_active();
                    foreach (obj_container pOCon in _lst_add_buff_con)
                    {
                        if (null == pOCon)
                        {
                            continue;
                        }

                        if (null != pAct)
                        {
                            info_quest pQeDat = pAct.get_info_quest();
                            for (int j = 0; j < pQeDat._lst_target.Count; j++)
                            {
                                // For each of the active quest's targets the caster id is set to
                                // the current character before the target kind is tested, so every
                                // target ends up carrying the id of the last character processed.
                                // Enemies receive only ENEMY targets.
                                pQeDat._lst_target[j]._caster_cid = pOCon.get_cid();
                                if (pQeDat._lst_target[j]._e_target == ZENVOVIA.e_target.ENEMY)
                                {
                                    pOCon.add_buff_target_by_quest(pQeDat._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END);
                                }

                            }
                        }
                    }

                    _lst_add_buff_con.Clear();
                    mgr_quest.singleton.get_char_no_dead_by_friendship(e_friendship._e_friend, ref _lst_add_buff_con);
                    foreach (obj_container pOCon in _lst_add_buff_con)
                    {
                        if (null == pOCon)
                        {
                            continue;
                        }

                        if (null != pAct)
                        {
                            info_quest pQeDat = pAct.get_info_quest();
                            for (int j = 0; j < pQeDat._lst_target.Count; j++)
                            {
                                pQeDat._lst_target[j]._caster_cid = pOCon.get_cid();
                                // Friendly quest characters receive only PARTY targets, with the
                                // same caster id update on every target.
                                if (pQeDat._lst_target[j]._e_target == ZENVOVIA.e_target.PARTY)
                                {
                                    pOCon.add_buff_target_by_quest(pQeDat._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END);
                                }
                            }
                        }
                    }

                    _lst_add_buff_con.Clear();
                    obj_control pCon = mgr_obj.singleton.get_self_control();
                    // Living members of the active team also receive PARTY targets through the
                    // same loop.
                    obj_avatar_team actTeam = pCon.get_active_avatar_team();
                    if (null != actTeam)
                    {
                        actTeam.get_team_members_no_dead(ref _lst_add_buff_con);
                        foreach (obj_container pOCon in _lst_add_buff_con)
                        {
                            if (null == pOCon)
                            {
                                continue;
                            }

                            if (null != pAct)
                            {
                                info_quest pQeDat = pAct.get_info_quest();
                                for (int j = 0; j < pQeDat._lst_target.Count; j++)
                                {
                                    pQeDat._lst_target[j]._caster_cid = pOCon.get_cid();
                                    if (pQeDat._lst_target[j]._e_target == ZENVOVIA.e_target.PARTY)
                                    {
                                        pOCon.add_buff_target_by_quest(pQeDat._lst_target[j], ZENVOVIA.e_buff_push.STAGE_END);
                                    }
                                }
                            }
                        }
                    }

                    _lst_add_buff_con.Clear();
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_create_tvt)
            {
                bool check = false;
                if (!condiSub._start)
                {
                    // The enemy side takes its limit from quest team data _res_idx; the friend
                    // side switches the player's PVP team to _res_idx and takes its member count.
                    // Missing data sets _count to the limit and _is_loaded_all, so nothing spawns.
                    if (condiSub._e_friendship == e_friendship._e_enemy)
                    {
                        qt_team_data info = mgr_quest.singleton.get_qt_team_data(condiSub._res_idx);
                        if (info == null)
                        {
                            condiSub._count = condiSub._limit_count;
                            condiSub._is_loaded_all = true;
                        }
                        else
                        {
                            condiSub._limit_count = info.get_team_count();
                        }
                    }
                    else if (condiSub._e_friendship == e_friendship._e_friend)
                    {
                        obj_control pOCon = mgr_obj.singleton.get_self_control();
                        if(null == pOCon)
                        {
                            condiSub._count = condiSub._limit_count;
                            condiSub._is_loaded_all = true;
                        }
                        else
                        {
                            // The team switch runs before the member count is read, so the count
                            // belongs to the team just selected.
                            pOCon.set_pvp_team_change(condiSub._res_idx);
                            condiSub._limit_count = pOCon.get_pvp_team_member_count(condiSub._res_idx);
                        }
                    }

                    if (condiSub._form != e_quest_form_type._none)
                    {
                        int res_idx = condiSub._res_idx;
                        int tf_idx = condiSub._tf_group;
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            int check_v = form.get_value_enemy_pos(condiSub._form, ref res_idx, ref tf_idx);
                            if (check_v > -1)
                            {
                                condiSub._res_idx = res_idx;
                                condiSub._tf_group = tf_idx;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, res_idx));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    condiSub._start = true;
                }

                if (condiSub._count >= condiSub._limit_count)
                    check = true;

                if (!check)
                    condiSub._time += Time.deltaTime;

                if (!check && condiSub._time > condiSub._interval_time)
                {
                    condiSub._time = 0;

                    // Each interval spawns one character on the chosen side; any other friendship
                    // spawns nothing yet still increments _count, so the child reaches its limit
                    // without creating anyone.
                    if(condiSub._e_friendship == e_friendship._e_enemy)
                    {
                        create_team_pvp_char(condiSub);
                    }
                    else if(condiSub._e_friendship == e_friendship._e_friend)
                    {
                        create_team_pvp_my_char(condiSub);
                    }
                    

                    condiSub._count++;
                }

                if (!check)
                {
                    continue;
                }

                if (!condiSub.is_loaded_all())
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }

            else if (condiSub._type == e_qt_condi._e_check_win_tvt)
            {
                // win is evaluated on every call; the start block asks again and only sets win to
                // true when that query reports a win. The child completes once win equals _boolean
                // and nothing here clears _complete afterwards. Example: _boolean false completes
                // while the side has not won.
                bool win = is_win_team_pvp(condiSub._e_friendship, condiSub._res_idx);

                if (!condiSub._start)
                {
                    if(is_win_team_pvp(condiSub._e_friendship , condiSub._res_idx))
                    {
                        win = true;
                    }
                    

                    condiSub._start = true;
                }

                if(condiSub._boolean == win)
                {
                    condiSub._complete = true;
                }

                if (!condiSub._complete)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_clear_tvt)
            {
                bool check = false;

                if (!condiSub._start)
                {
                    // Clears PVP team _res_idx on the quest manager for enemies or on the player's
                    // control for friends, completes, and recurses on this same call.
                    if (condiSub._e_friendship == e_friendship._e_enemy)
                    {
                        mgr_quest.singleton.clear_team_pvp_by_idx(condiSub._res_idx);
                    }
                    else if (condiSub._e_friendship == e_friendship._e_friend)
                    {
                        obj_control pOCon = mgr_obj.singleton.get_self_control();
                        if (null != pOCon)
                        {
                            pOCon.clear_team_pvp_by_idx(condiSub._res_idx);
                        }
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }

                if (!condiSub._complete)
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_change_qt_state)
            {
                if (!condiSub._start)
                {
                    // Sets the active quest to _state when one exists and completes either way.
                    obj_quest qt = mgr_quest.singleton.get_active();
                    if (null != qt)
                    {
                        qt.change_state(condiSub._state);
                    }

                    condiSub._complete = true;
                    condiSub._start = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_create_crusader)
            {
                bool check = false;
                obj_avatar_team pTeam = null;
                if (!condiSub._start)
                {
                    // The limit comes from the living members of the crusader enemy team or of the
                    // player's active team; a missing team or control sets _count to the limit and
                    // _is_loaded_all, so nothing spawns.
                    if (condiSub._e_friendship == e_friendship._e_enemy)
                    {
                        pTeam = mgr_quest.singleton._team_enemy_crusader;
                        if (pTeam == null)
                        {
                            condiSub._count = condiSub._limit_count;
                            condiSub._is_loaded_all = true;
                        }
                        else
                        {
                            condiSub._limit_count = pTeam.get_count_no_dead();
                        }
                    }
                    else if (condiSub._e_friendship == e_friendship._e_friend)
                    {
                        obj_control pOCon = mgr_obj.singleton.get_self_control();
                        if (null == pOCon)
                        {
                            condiSub._count = condiSub._limit_count;
                            condiSub._is_loaded_all = true;
                        }
                        else
                        {
                            condiSub._limit_count = pOCon.get_count_active_team_no_dead();
                        }
                    }

                    if (condiSub._form != e_quest_form_type._none)
                    {
                        int res_idx = condiSub._res_idx;
                        int tf_idx = condiSub._tf_group;
                        int check_pos = 1;
                        info_quest_form form = _owner.get_form();
                        if (null != form)
                        {
                            // The form's plain value is taken as the transform group first; for
                            // enemies get_value_enemy_pos may then overwrite both resource index
                            // and group and decides validity. For friends check_pos stays 1, so
                            // the plain value is always stored.
                            tf_idx = form.get_value(condiSub._form);

                            if (condiSub._e_friendship == e_friendship._e_enemy)
                            {
                                check_pos = form.get_value_enemy_pos(condiSub._form, ref res_idx, ref tf_idx);
                            }

                            if (check_pos > -1)
                            {
                                condiSub._res_idx = res_idx;
                                condiSub._tf_group = tf_idx;
                            }
                            else
                            {
                                Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, res_idx));
                            }
                        }
                        else
                        {
                            Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                        }
                    }

                    condiSub._start = true;
                }

                if (condiSub._count >= condiSub._limit_count)
                    check = true;

                if (!check)
                    condiSub._time += Time.deltaTime;

                if (!check && condiSub._time > condiSub._interval_time)
                {
                    condiSub._time = 0;

                    // One crusader character per interval is created for the chosen side; any
                    // other friendship creates none but still counts toward the limit.
                    if (condiSub._e_friendship == e_friendship._e_enemy)
                    {
                        create_crusader_char(condiSub);
                    }
                    else if (condiSub._e_friendship == e_friendship._e_friend)
                    {
                        create_crusader_my_char(condiSub);
                    }

                    condiSub._count++;
                }

                if (!check)
                {
                    continue;
                }

                if (!condiSub.is_loaded_all())
                {
                    continue;
                }

                bool check_sub = check_rule_sub(condiSub);

                if (condiSub._block == 1)
                {
                    continue;
                }

                if (check_sub)
                {
                    return true;
                }
            }
            else if (condiSub._type == e_qt_condi._e_cam_orbit)
            {
                if (!condiSub._start)
                {
                    if (null != mgr_loader.singleton)
                    {
                        db_scene dbSc = mgr_loader.singleton._db_scene;
                        if (null != dbSc)
                        {
                            // A valid form value sets both the camera and battle area indices;
                            // only a registered look point switches the orbit camera to its
                            // min-max setup, and the child completes either way.
                            int lkPt = condiSub._camera;
                            int areaPt = condiSub._battle_area;
                            if (condiSub._form != e_quest_form_type._none)
                            {
                                info_quest_form form = _owner.get_form();
                                if (null != form)
                                {
                                    lkPt = form.get_value(condiSub._form);
                                    areaPt = form.get_value(condiSub._form);
                                    if (lkPt > -1)
                                    {
                                        condiSub._camera = lkPt;
                                        condiSub._battle_area = areaPt;
                                    }
                                    else
                                    {
                                        Debug.Log(string.Format("{0}, {1}, {2} is not exist quest form", condiSub._type, condiSub._form, lkPt));
                                    }
                                }
                                else
                                {
                                    Debug.Log(string.Format("{0}, {1} is not exist quest form", condiSub._type, condiSub._form));
                                }
                            }

                            pd_look_game_point lkPtDt = dbSc.get_camera_info(condiSub._camera);
                            if (null != lkPtDt)
                            {
                                mgr_loader.singleton._dh_cam.switch_orbit_cam_min_max(lkPtDt.gameObject.transform, lkPtDt._tf_target.transform);
                            }
                        }
                    }

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
            else if (condiSub._type == e_qt_condi._e_view_ui_stop)
            {
                if (!condiSub._start)
                {
                    // Shows or hides the reward HUD's stop element from _boolean when both exist;
                    // the child completes regardless.
                    if (null != mgr_gui.singleton._pl_hud_reward)
                    {
                        ui_panel_hud_reward pReHu = mgr_gui.singleton._pl_hud_reward;

                        if (null != pReHu._ui_stop)
                        {
                            pReHu._ui_stop.SetActive(condiSub._boolean);
                        }

                    }

                    condiSub._start = true;
                    condiSub._complete = true;
                }
                else
                {
                    if (condiSub._complete == false)
                    {
                        continue;
                    }

                    bool check_sub = check_rule_sub(condiSub);

                    if (condiSub._block == 1)
                    {
                        continue;
                    }

                    if (check_sub)
                    {
                        return true;
                    }
                }
            }
        }
        // Reached when no child produced an unblocked passing path on this call; skipped and
        // waiting children are looked at again on the next call.
        return false;
    }

}
