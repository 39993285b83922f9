/*
 * Evaluates a configured tree of skill_condi rules for one owner object. It decides whether a
 * skill or AI action applies and which objects it should aim at. check_skill and check_ai run
 * check_codi on one of two top-level lists. check_codi tries each condition in order; for the
 * first whose own test finds something and whose nested conditions pass in check_sub, it records
 * skill, buff and state ids through set_condi_result and returns true. Every test gathers, narrows
 * or sorts candidates in the shared _lst_select, which selec_target reads from its first slot.
 * apply_condi_result then turns the recorded state id into an AI state change on the owner and
 * zeros the ids.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Instance state is reused across calls: the candidate lists are cleared and refilled by each
/// evaluation rather than reallocated, and results stay in the fields until apply_condi_result or
/// the next check_codi resets them.
/// </summary>
public class skill_checker : MonoBehaviour
{
    public skill_condi _sel_condi = null;
    /// <summary>
    /// Top-level conditions evaluated by check_skill in list order; the first one that passes,
    /// together with its nested conditions, decides the result.
    /// </summary>
    public List<skill_condi> _lst_condi = new List<skill_condi>();
    /// <summary>
    /// Second top-level list, evaluated by check_ai under the same first-match rule.
    /// </summary>
    public List<skill_condi> _lst_condi_ai = new List<skill_condi>();
    /// <summary>
    /// Object whose state every condition reads; it must be set before any check or distance
    /// comparison, since those paths dereference it without a null test.
    /// </summary>
    public obj_container _owner = null;
    /// <summary>
    /// Target chosen by selec_target from the head of _lst_select; check_codi resets it to null
    /// when it starts evaluating a non-empty list.
    /// </summary>
    public obj_container _select = null;
    /// <summary>
    /// Candidate list shared by every condition in one evaluation, nested ones included; each
    /// branch either appends to it, replaces it, filters it or sorts it, and selec_target takes its
    /// first entry.
    /// </summary>
    public List<obj_container> _lst_select = new List<obj_container>();
    /// <summary>
    /// Scratch list for the filtering branches, which collect matches here and copy them back into
    /// _lst_select only when at least one matched.
    /// </summary>
    public List<obj_container> _lst_temp = new List<obj_container>();

    public char_skill _skill = null;
    public ZENVOVIA.e_skill_equip _e_type;
    public int _view_skill_id = 0;
    public string _view_skill_name = string.Empty;

    /// <summary>
    /// Results of the winning condition chain: check_codi zeros them, set_condi_result fills them
    /// from matched conditions, and apply_condi_result consumes them and zeros them again.
    /// </summary>
    public StateID _state_id = StateID.NullStateID;
    public int _buff_id = 0;
    public int _skill_id = 0;
    /// <summary>
    /// Set to true by a matched condition; only check_skill resets it to false, so check_ai and
    /// apply_condi_result leave an earlier true value in place.
    /// </summary>
    public bool _sub_skill = false;
    public bool _b_heal_skill = false;

    /// <summary>
    /// Comparison for List.Sort that puts objects nearest to the owner first, using straight-line
    /// distance. A null on either side compares equal, so nulls get no fixed place. Example: left
    /// at 3 units and right at 5 returns -1, so left stays ahead.
    /// </summary>
    public int compare_dist_ascending(obj_container _left, obj_container _right)
    {
        // The owner's transform is fetched before the null test, so _owner must be set even when
        // both arguments are null.
        Transform _my_tf = _owner.get_tf();

        if (_right == null ||
            _left == null)
        {
            return 0;
        }

        // Candidates are measured through get_pos, while the owner is measured through its
        // transform position.
        float _left_dist = Vector3.Distance(_my_tf.position, _left.get_pos());
        float _right_dist = Vector3.Distance(_my_tf.position, _right.get_pos());

        if (_left_dist > _right_dist)
        {
            return 1;
        }
        else if (_left_dist < _right_dist)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Mirror of compare_dist_ascending that puts the farthest objects first. Example: left at 3
    /// and right at 5 returns 1, so the object at 5 sorts ahead.
    /// </summary>
    public int compare_dist_descending(obj_container _left, obj_container _right)
    {
        Transform _my_tf = _owner.get_tf();

        if (_right == null ||
            _left == null)
        {
            return 0;
        }

        float _left_dist = Vector3.Distance(_my_tf.position, _left.get_pos());
        float _right_dist = Vector3.Distance(_my_tf.position, _right.get_pos());

        if (_left_dist < _right_dist)
        {
            return 1;
        }
        else if (_left_dist > _right_dist)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Sort comparison by raw hit points, lowest first, with nulls comparing equal. It always uses
    /// get_hp, even when the condition that triggers the sort has _b_percent set. Example: hp 40
    /// against 90 returns -1.
    /// </summary>
    public int compare_hp_ascending(obj_container _left, obj_container _right)
    {
        if (_right == null ||
            _left == null)
        {
            return 0;
        }

        int _left_hp = _left.get_hp();
        int _right_hp = _right.get_hp();

        if (_left_hp > _right_hp)
        {
            return 1;
        }
        else if (_left_hp < _right_hp)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Sort comparison by raw hit points, highest first. Example: left 40 against right 90 returns
    /// 1, so the object with 90 comes first.
    /// </summary>
    public int compare_hp_descending(obj_container _left, obj_container _right)
    {
        if (_right == null ||
            _left == null)
        {
            return 0;
        }

        int _left_hp = _left.get_hp();
        int _right_hp = _right.get_hp();

        if (_left_hp < _right_hp)
        {
            return 1;
        }
        else if (_left_hp > _right_hp)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Sorts the given list in place, nearest first. It then returns the first entry that is
    /// non-null, alive and lockable by the owner, or null when the list is empty or nothing
    /// qualifies. Callers pass mgr_obj's shared side lists, so those lists stay reordered after the
    /// call.
    /// </summary>
    public obj_container selec_target_ascending(ref List<obj_container> p_lst)
    {
        obj_container _obj = null;
        if (p_lst.Count == 0)
        {
            return null;
        }

        // The caller's list itself is reordered, not a copy; List is a reference type, so this
        // would hold even without ref.
        p_lst.Sort(compare_dist_ascending);

        bool _b_find = false;
        obj_container _target = null;

        for (int i = 0; i < p_lst.Count; i++)
        {
            _obj = p_lst[i];

            // Null, dead and unlockable entries are skipped rather than ending the search, so a
            // nearer dead object does not hide a farther live one.
            if (null == _obj)
            {
                continue;
            }

            if (_obj.is_dead())
            {
                continue;
            }

            // Lockability is decided by the candidate against the owner; any non-null result
            // counts as lockable.
            if (_obj.is_enable_lock(_owner) == null)
            {
                continue;
            }

            _target = _obj;
            break;
        }

        return _target;
    }

    /// <summary>
    /// Same selection as selec_target_ascending, but scanning from the farthest object, so it
    /// returns the farthest object that is alive and lockable.
    /// </summary>
    public obj_container selec_target_descending(ref List<obj_container> p_lst)
    {
        obj_container _obj = null;
        if (p_lst.Count == 0)
        {
            return null;
        }

        p_lst.Sort(compare_dist_descending);

        bool _b_find = false;
        obj_container _target = null;

        for (int i = 0; i < p_lst.Count; i++)
        {
            _obj = p_lst[i];

            if (null == _obj)
            {
                continue;
            }

            if (_obj.is_dead())
            {
                continue;
            }

            if (_obj.is_enable_lock(_owner) == null)
            {
                continue;
            }

            _target = _obj;
            break;
        }

        return _target;
    }

    /// <summary>
    /// Runs the AI condition list; unlike check_skill, it does not reset _sub_skill first.
    /// </summary>
    public bool check_ai()
    {
        return check_codi(ref _lst_condi_ai);
    }

    /// <summary>
    /// Clears _sub_skill before evaluating, so afterwards it reflects only conditions matched in
    /// this run.
    /// </summary>
    public bool check_skill()
    {
        _sub_skill = false;
        return check_codi(ref _lst_condi);
    }

    /// <summary>
    /// Returns true at the first condition in p_lst whose own test succeeds and whose nested list
    /// passes in check_sub; a condition failing either step is skipped and the next is tried. On
    /// success the matched chain's ids are recorded deepest first and this condition's last, so a
    /// positive id at the top overrides one set below. Returns false for an empty list or when
    /// nothing matches.
    /// </summary>
    public bool check_codi(ref List<skill_condi> p_lst)
    {
        // The ids are cleared before the empty-list test, so even a false result wipes earlier
        // results.
        _state_id = StateID.NullStateID;
        _buff_id = 0;
        _skill_id = 0;

        int _size = p_lst.Count;

        // An empty list returns before _lst_select and _select are cleared, so those keep whatever
        // the previous evaluation left.
        if (_size == 0)
        {
            return false;
        }

        // Cleared only once per evaluation: candidates appended by a condition that later fails
        // stay for the conditions after it, unless a later branch clears the list.
        _lst_select.Clear();
        _select = null;

        for (int i = 0; i < _size; i++)
        {
            skill_condi _codi = p_lst[i];

            // _e_none has no test of its own and passes whenever its nested conditions do, so it
            // acts as a grouping node.
            if (_codi._condi == skill_condi.e_condi._e_none)
            {
                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_auto)
            {
                // Passes when the owner's auto-skill flag equals _b_value, so _b_value false
                // selects manual mode; no candidates are added.
                bool _b_find = false;

                if (_codi._b_value == _owner.is_auto_skill())
                {
                    _b_find = true;
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_auto_manual)
            {
                // Requires auto-skill mode and a manual target. At this level only that test is
                // made and the manual target is not appended to _lst_select, whereas check_sub
                // appends it.
                bool _b_find = false;

                if (_owner.is_auto_skill() &&
                    _owner.get_manual_target() != null)
                {
                    _b_find = true;
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_hold_auto_manual)
            {
                // Passes while the owner's _t_auto_cur_manual_sel is at most _value_a, appending
                // whatever get_manual_target returns without a null test. Once the value exceeds
                // _value_a, the owner's manual target is cleared before moving on, so failing also
                // changes state. Example: with _value_a 3, a value of 3 passes, while 4 clears the
                // manual target and skips.
                bool _b_find = false;

                if (_owner._t_auto_cur_manual_sel <= _codi._value_a)
                {
                    _lst_select.Add(_owner.get_manual_target());
                    _b_find = true;

                }

                if (_b_find == false)
                {
                    _owner.set_manual_target(null);
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_agro_full)
            {
                bool _b_find = false;

                // The top aggro entry holds only a cid, which mgr_obj resolves to an object. The
                // condition fails if the entry is missing, is not full, or the cid does not
                // resolve.
                agro_info _f_info = _owner.get_top_agro_info();

                if (_f_info != null)
                {
                    if (_f_info._b_full == true)
                    {
                        obj_container _f_target = mgr_obj.singleton.get_obj_by_cid(_f_info._cid);

                        if (null != _f_target)
                        {
                            _lst_select.Add(_f_target);
                            _b_find = true;
                        }
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_last_hitter)
            {
                bool _b_find = false;

                // Appends the object that last hit the owner, when there is one.
                obj_container _f_target = _owner.get_last_hitter();

                if (null != _f_target)
                {
                    _lst_select.Add(_f_target);
                    _b_find = true;
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_agro_top)
            {
                bool _b_find = false;

                // Like _e_agro_full but without the _b_full requirement, so any resolvable top
                // aggro holder counts.
                agro_info _f_info = _owner.get_top_agro_info();

                if (_f_info != null)
                {
                    obj_container _f_target = mgr_obj.singleton.get_obj_by_cid(_f_info._cid);

                    if (null != _f_target)
                    {
                        _lst_select.Add(_f_target);
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_class)
            {
                // Collects objects whose class equals _value_class and whose dead state equals
                // _b_dead, from a source chosen by _target. The self, enemy, party and
                // current-target forms append without clearing, so matches add to whatever earlier
                // conditions left.
                bool _b_find = false;

                List<obj_container> _lst = null;

                _lst_temp.Clear();

                if (_codi._target == skill_condi.e_target._e_self)
                {
                    if (_owner.get_class() == _codi._value_class &&
                        _owner.is_dead() == _codi._b_dead)
                    {
                        _lst_select.Add(_owner);
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    // Sides are relative to the owner. An owner whose friendship is _e_enemy
                    // treats mgr_obj's _lst_friend as its enemies; any other owner treats
                    // _lst_enemy as its enemies.
                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.get_class() == _codi._value_class &&
                            _o.is_dead() == _codi._b_dead)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    // Party is the owner's own side, the opposite list to the enemy case above.
                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.get_class() == _codi._value_class &&
                            _o.is_dead() == _codi._b_dead)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    {
                        // Narrows the candidates built earlier; if nothing matches, _lst_select is
                        // left as it was and the condition fails.
                        foreach (obj_container _o in _lst_select)
                        {
                            if (_o.get_class() == _codi._value_class &&
                                _o.is_dead() == _codi._b_dead)
                            {
                                _lst_temp.Add(_o);
                                _b_find = true;
                            }
                        }

                        if (_b_find)
                        {
                            _lst_select.Clear();
                            _lst_select.AddRange(_lst_temp);
                        }
                    }
                }
                else
                {
                    // Any other target value checks only the owner's current target.
                    obj_container _o = _owner.get_target();

                    if (null != _o && _o.get_class() == _codi._value_class &&
                        _o.is_dead() == _codi._b_dead)
                    {
                        _lst_select.Add(_o);
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_hp)
            {
                // Compares hit points against _value_a through check_value, as a percentage when
                // _b_percent is set and as a raw value otherwise, and also requires dead state to
                // equal _b_dead. The int cast truncates _value_a, so 30.9 compares as 30.
                List<obj_container> _lst = null;
                bool _b_find = false;
                int _hp = 0;

                _lst_temp.Clear();

                // The self form appends the owner to the existing list, whereas the enemy and
                // party forms below clear it first and rebuild it.
                if (_codi._target == skill_condi.e_target._e_self)
                {
                    if (_codi._b_percent)
                    {
                        _hp = _owner.calc_hp_percent();
                    }
                    else
                    {
                        _hp = _owner.get_hp();
                    }

                    if (_codi.check_value(_hp, (int)_codi._value_a) &&
                        _codi._b_dead == _owner.is_dead())
                    {
                        _lst_select.Add(_owner);
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    // The list is replaced here, so if no enemy matches it is left empty even
                    // though the condition then fails.
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_percent)
                        {
                            _hp = _o.calc_hp_percent();
                        }
                        else
                        {
                            _hp = _o.get_hp();
                        }

                        if (_codi.check_value(_hp, (int)_codi._value_a) &&
                            _codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_percent)
                        {
                            _hp = _o.calc_hp_percent();
                        }
                        else
                        {
                            _hp = _o.get_hp();
                        }

                        if (_codi.check_value(_hp, (int)_codi._value_a) &&
                            _codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    // On already selected candidates, the sort operators only reorder by raw hp,
                    // with no threshold and no dead-state test, and pass whenever the list is
                    // non-empty. Example: hp 80, 20 and 50 sorted ascending gives 20, 50, 80, so
                    // selec_target picks the 20.
                    if (_codi._op == skill_condi.e_operator._e_sort_descending)
                    {
                        if (_lst_select.Count > 0)
                        {
                            _lst_select.Sort(compare_hp_descending);
                            _b_find = true;
                        }
                    }
                    else if (_codi._op == skill_condi.e_operator._e_sort_ascending)
                    {
                        if (_lst_select.Count > 0)
                        {
                            _lst_select.Sort(compare_hp_ascending);

                            _b_find = true;
                        }
                    }
                    else
                    {
                        // Other operators filter the existing candidates by threshold and dead
                        // state; if none pass, the list is kept unchanged and the condition fails.
                        foreach (obj_container _o in _lst_select)
                        {
                            if (_codi._b_percent)
                            {
                                _hp = _o.calc_hp_percent();
                            }
                            else
                            {
                                _hp = _o.get_hp();
                            }

                            if (_codi.check_value(_hp, (int)_codi._value_a) &&
                                _codi._b_dead == _o.is_dead())
                            {
                                _lst_temp.Add(_o);
                                _b_find = true;
                            }
                        }

                        if (_b_find)
                        {
                            _lst_select.Clear();
                            _lst_select.AddRange(_lst_temp);
                        }
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_selected_target)
            {
                // With _b_value true, the owner's current target must exist, be on the side named
                // by _target and have dead state _b_dead; it then becomes the only candidate. With
                // _b_value false, the condition passes only when there is no current target, and
                // the list is left untouched.
                bool _b_find = false;

                obj_container _o = _owner.get_target();

                if (_codi._b_value)
                {
                    if (_o != null)
                    {
                        if (_codi._target == skill_condi.e_target._e_enemy)
                        {
                            // Side is decided here by comparing friendship values directly, not
                            // through is_enemy.
                            if (_o.get_friend_ship() != _owner.get_friend_ship() &&
                                _o.is_dead() == _codi._b_dead)
                            {
                                _lst_select.Clear();
                                _lst_select.Add(_o);
                                _b_find = true;
                            }
                        }
                        else if (_codi._target == skill_condi.e_target._e_party)
                        {
                            if (_o.get_friend_ship() == _owner.get_friend_ship() &&
                                _o.is_dead() == _codi._b_dead)
                            {
                                _lst_select.Clear();
                                _lst_select.Add(_o);
                                _b_find = true;
                            }
                        }
                        else
                        {
                            // Any other target value accepts the current target from either side,
                            // checking only its dead state.
                            if (_o.is_dead() == _codi._b_dead)
                            {
                                _lst_select.Clear();
                                _lst_select.Add(_o);
                                _b_find = true;
                            }
                        }
                    }
                }
                else
                {
                    if (_o == null)
                    {
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_death)
            {
                // Tests dead state against _b_value, not _b_dead as the other conditions do. The
                // self, enemy and party forms clear the list before collecting.
                List<obj_container> _lst = null;
                bool _b_find = false;
                int _hp = 0;

                _lst_temp.Clear();

                if (_codi._target == skill_condi.e_target._e_self)
                {
                    _lst_select.Clear();

                    // Example: _b_value true passes only once the owner is dead, and makes the
                    // owner the only candidate.
                    if (_owner.is_dead() == _codi._b_value)
                    {
                        _lst_select.Add(_owner);
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.is_dead() == _codi._b_value)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.is_dead() == _codi._b_value)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    // Filters existing candidates by dead state and logs each match with the
                    // owner's cid, the condition, _b_value and the candidate's cid.
                    foreach (obj_container _o in _lst_select)
                    {
                        if (_o.is_dead() == _codi._b_value)
                        {
                            Debug.Log(string.Format(" *************** avatar cid {0} , {1}, {2}, {3}, {4} ", _owner.get_cid(), _codi._condi, _codi._b_value, _o.get_cid(), _o.is_dead()));
                            _lst_temp.Add(_o);
                            _b_find = true;
                        }
                    }

                    if (_b_find)
                    {
                        _lst_select.Clear();
                        _lst_select.AddRange(_lst_temp);
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_distance)
            {
                // Always starts from an empty candidate list, discarding anything gathered by
                // earlier conditions.
                bool _b_find = false;

                List<obj_container> _lst = null;
                obj_container _o = null;

                _lst_select.Clear();

                if (_owner.get_friend_ship() == e_friendship._e_enemy)
                {
                    _lst = mgr_obj.singleton._lst_friend;
                }
                else
                {
                    _lst = mgr_obj.singleton._lst_enemy;
                }

                // The sort operators pick the farthest or nearest live, lockable opponent. They
                // pass even when none qualifies, leaving the list empty, and they reorder
                // mgr_obj's opponent list as a side effect.
                if (_codi._op == skill_condi.e_operator._e_sort_descending)
                {
                    _o = selec_target_descending(ref _lst);

                    if (null != _o)
                    {
                        _lst_select.Clear();
                        _lst_select.Add(_o);
                    }

                    _b_find = true;
                }
                else if (_codi._op == skill_condi.e_operator._e_sort_ascending)
                {
                    _o = selec_target_ascending(ref _lst);

                    if (null != _o)
                    {
                        _lst_select.Clear();
                        _lst_select.Add(_o);
                    }

                    _b_find = true;
                }
                else
                {
                    // Other operators test only the distance to the owner's current target and add
                    // nothing, so the list stays empty after this condition.
                    _o = _owner.get_target();

                    if (_o != null)
                    {
                        // Distance is measured between transform positions. Example: a target 7
                        // units away with _value_a 10 passes 7 and 10 to check_value.
                        Vector3 _dir = (_o.get_tf().position - _owner.get_tf().position);

                        // With _b_skill_dist, the threshold is the max value of the owner's
                        // currently selected skill instead of _value_a; if no skill is selected,
                        // the condition fails. The local _skill hides the field of the same name.
                        if (_codi._b_skill_dist)
                        {
                            char_skill _skill = _owner.get_select_skill();

                            if (_skill != null &&
                                _codi.check_value(_dir.magnitude, _skill.get_max()))
                            {
                                _b_find = true;
                            }
                        }
                        else if (_codi.check_value(_dir.magnitude, _codi._value_a))
                        {
                            _b_find = true;
                        }
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_manual_target)
            {
                // Needs a manual target on the owner; on success that target becomes the only
                // candidate.
                bool _b_find = false;
                bool _b_check = false;

                obj_container _o = _owner.get_manual_target();

                if (null == _o)
                {
                    continue;
                }

                // With _target _e_self, nothing sets _b_find, so this combination never passes.
                if (_codi._target == skill_condi.e_target._e_self)
                {

                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    // Enemy status comes from the owner's is_enemy check, and is consulted only
                    // when the dead state matches.
                    if (_o.is_dead() == _codi._b_dead)
                    {
                        _b_find = _owner.is_enemy(_o);
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    if (_o.is_dead() == _codi._b_dead &&
                        _owner.is_enemy(_o) == false)
                    {
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    // The selected and fallback target forms check only the manual target's dead
                    // state.
                    if (_o.is_dead() == _codi._b_dead)
                    {
                        _b_find = true;
                    }
                }
                else
                {
                    if (_o.is_dead() == _codi._b_dead)
                    {
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                _lst_select.Clear();
                _lst_select.Add(_o);

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_friendship)
            {
                // Collects every object on a side whose dead state equals _b_dead, with no other
                // test; the self form appends the owner unconditionally.
                bool _b_find = false;

                List<obj_container> _lst = null;

                int _hp = 0;

                _lst_temp.Clear();

                if (_codi._target == skill_condi.e_target._e_self)
                {
                    _lst_select.Add(_owner);
                    _b_find = true;
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {

                }

                // With _e_condi_selected, or any other target value not handled above, _b_find
                // stays false and the condition is skipped.
                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else
            {

            }
        }

        // Reached when no condition passed. The ids stay zero from the reset above, but
        // _lst_select may still hold candidates gathered by failed conditions.
        return false;
    }

    /// <summary>
    /// Merges another checker's results into this one by the same rule as set_condi_result: only
    /// positive ids, a state other than NullStateID and a true _sub_skill overwrite. Example: this
    /// holds skill 12, and p_checker holds skill 0 and buff 5; afterwards skill stays 12 and buff
    /// becomes 5.
    /// </summary>
    public void copy_result_from_checker(skill_checker p_checker)
    {
        {
            if (p_checker._skill_id > 0)
            {
                _skill_id = p_checker._skill_id;
            }
        }

        {
            if (p_checker._buff_id > 0)
            {
                _buff_id = p_checker._buff_id;
            }
        }

        {
            if (p_checker._state_id != StateID.NullStateID)
            {
                _state_id = p_checker._state_id;
            }
        }

        {
            if (p_checker._sub_skill)
            {
                _sub_skill = p_checker._sub_skill;
            }
        }
    }

    /// <summary>
    /// Overlays one condition's outputs onto the stored result; zero or null values never erase
    /// what is there. Along a matched chain it runs child first, then parent: a child setting skill
    /// 7 under a parent with skill 3 ends at 3, and under a parent with 0 it stays 7.
    /// </summary>
    public void set_condi_result(skill_condi p_condi)
    {
        {
            if (p_condi._skill_id > 0)
            {
                _skill_id = p_condi._skill_id;
            }
        }

        {
            if (p_condi._buff_id > 0)
            {
                _buff_id = p_condi._buff_id;
            }
        }

        {
            if (p_condi._state_id != StateID.NullStateID)
            {
                _state_id = p_condi._state_id;
            }
        }

        {
            if (p_condi._sub_skill)
            {
                _sub_skill = p_condi._sub_skill;
            }
        }
    }

    /// <summary>
    /// Drives the owner's AI state from the stored result: the recorded state when there is one,
    /// otherwise ai_targeting. _sub_skill is not reset here.
    /// </summary>
    public void apply_condi_result()
    {
        if( _skill_id > 0 )
        {
        }

        if (_buff_id > 0)
        {
        }

        if( _state_id != StateID.NullStateID )
        {
            _owner.change_state_ai(_state_id);
        }
        else
        {
            _owner.change_state_ai(StateID.ai_targeting);
        }

        // Because the ids are zeroed, a second call with no new match in between sends
        // ai_targeting, and copying from this checker contributes nothing until the next match.
        _skill_id = 0;
        _buff_id = 0;
        _state_id = StateID.NullStateID;
    }

    /// <summary>
    /// Takes the first candidate, so any sort done by an hp condition decides which object is
    /// chosen. Returns null and clears _select when the list is empty; otherwise the entry is
    /// returned as stored, with no dead or null test.
    /// </summary>
    public obj_container selec_target()
    {
        _select = null;

        if (_lst_select.Count == 0)
        {
            return null;
        }

        _select = _lst_select[0];
        return _select;
    }

    /// <summary>
    /// Recursive counterpart of check_codi for a condition's nested list. The first nested
    /// condition that passes its own test and, in turn, its own nested list wins and has its ids
    /// recorded. Unlike check_codi, it resets neither the ids nor _lst_select, so nested conditions
    /// refine the candidates left by their parent.
    /// </summary>
    public bool check_sub(skill_condi p_condi)
    {
        int _size = p_condi._lst_condi.Count;

        if (_size == 0)
        {
            // Leaf conditions end the recursion here with success, which is what lets a plain
            // condition with no children pass.
            return true;
        }

        for (int i = 0; i < _size; i++)
        {
            skill_condi _codi = p_condi._lst_condi[i];

            // A nested _e_none groups further conditions and passes only if one of them does.
            if (_codi._condi == skill_condi.e_condi._e_none)
            {
                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_auto)
            {
                bool _b_find = false;

                if (_codi._b_value == _owner.is_auto_skill())
                {
                    _b_find = true;
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_auto_manual)
            {
                bool _b_find = false;

                // Here the manual target is appended to the candidates, which the top-level
                // version of this test does not do.
                if (_owner.is_auto_skill() &&
                    _owner.get_manual_target() != null)
                {
                    _lst_select.Add(_owner.get_manual_target());
                    _b_find = true;
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_hold_auto_manual)
            {
                bool _b_find = false;

                // Failing this test clears the owner's manual target, even inside a nested check.
                if (_owner._t_auto_cur_manual_sel <= _codi._value_a)
                {
                    _lst_select.Add(_owner.get_manual_target());
                    _b_find = true;

                }

                if (_b_find == false)
                {
                    _owner.set_manual_target(null);
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_agro_full)
            {
                bool _b_find = false;

                agro_info _f_info = _owner.get_top_agro_info();

                if (_f_info != null)
                {
                    if (_f_info._b_full == true)
                    {
                        // An unresolved cid fails the condition, just as a missing or not-full
                        // aggro entry does.
                        obj_container _f_target = mgr_obj.singleton.get_obj_by_cid(_f_info._cid);

                        if (null != _f_target)
                        {
                            _lst_select.Add(_f_target);
                            _b_find = true;
                        }
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_last_hitter)
            {
                bool _b_find = false;

                // Appends to the parent's candidates rather than replacing them.
                obj_container _f_target = _owner.get_last_hitter();

                if (null != _f_target)
                {
                    _lst_select.Add(_f_target);
                    _b_find = true;
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_agro_top)
            {
                bool _b_find = false;

                agro_info _f_info = _owner.get_top_agro_info();

                if (_f_info != null)
                {
                    obj_container _f_target = mgr_obj.singleton.get_obj_by_cid(_f_info._cid);

                    if (null != _f_target)
                    {
                        _lst_select.Add(_f_target);
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_class)
            {
                // Class filter as at the top level. Example: a parent collecting the party
                // followed by a nested _e_condi_selected class check keeps only party members of
                // _value_class.
                bool _b_find = false;

                List<obj_container> _lst = null;

                _lst_temp.Clear();

                if (_codi._target == skill_condi.e_target._e_self)
                {
                    if (_owner.get_class() == _codi._value_class &&
                        _owner.is_dead() == _codi._b_dead)
                    {
                        _lst_select.Add(_owner);
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.get_class() == _codi._value_class &&
                            _o.is_dead() == _codi._b_dead)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.get_class() == _codi._value_class &&
                            _o.is_dead() == _codi._b_dead)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    {
                        foreach (obj_container _o in _lst_select)
                        {
                            if (_o.get_class() == _codi._value_class &&
                                _o.is_dead() == _codi._b_dead)
                            {
                                _lst_temp.Add(_o);
                                _b_find = true;
                            }
                        }

                        if (_b_find)
                        {
                            _lst_select.Clear();
                            _lst_select.AddRange(_lst_temp);
                        }
                    }
                }
                else
                {
                    obj_container _o = _owner.get_target();

                    if (null != _o && _o.get_class() == _codi._value_class &&
                        _o.is_dead() == _codi._b_dead)
                    {
                        _lst_select.Add(_o);
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_hp)
            {
                // A nested _e_condi_selected hp check can sort or narrow the parent's candidates.
                // Example: a parent _e_party condition followed by a nested ascending sort leaves
                // the lowest-hp member first for selec_target.
                List<obj_container> _lst = null;
                bool _b_find = false;
                int _hp = 0;

                _lst_temp.Clear();

                if (_codi._target == skill_condi.e_target._e_self)
                {
                    if (_codi._b_percent)
                    {
                        _hp = _owner.calc_hp_percent();
                    }
                    else
                    {
                        _hp = _owner.get_hp();
                    }

                    if (_codi.check_value(_hp, (int)_codi._value_a) &&
                        _codi._b_dead == _owner.is_dead())
                    {
                        _lst_select.Add(_owner);
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    // The enemy and party forms discard the parent's candidates and rebuild from a
                    // whole side.
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_percent)
                        {
                            _hp = _o.calc_hp_percent();
                        }
                        else
                        {
                            _hp = _o.get_hp();
                        }

                        if (_codi.check_value(_hp, (int)_codi._value_a) &&
                            _codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_percent)
                        {
                            _hp = _o.calc_hp_percent();
                        }
                        else
                        {
                            _hp = _o.get_hp();
                        }

                        if (_codi.check_value(_hp, (int)_codi._value_a) &&
                            _codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    if (_codi._op == skill_condi.e_operator._e_sort_descending)
                    {
                        if (_lst_select.Count > 0)
                        {
                            _lst_select.Sort(compare_hp_descending);
                            _b_find = true;
                        }
                    }
                    else if (_codi._op == skill_condi.e_operator._e_sort_ascending)
                    {
                        if (_lst_select.Count > 0)
                        {
                            _lst_select.Sort(compare_hp_ascending);

                            _b_find = true;
                        }
                    }
                    else
                    {
                        foreach (obj_container _o in _lst_select)
                        {
                            if (_codi._b_percent)
                            {
                                _hp = _o.calc_hp_percent();
                            }
                            else
                            {
                                _hp = _o.get_hp();
                            }

                            // When nothing passes the threshold, the parent's list is kept intact
                            // rather than emptied.
                            if (_codi.check_value(_hp, (int)_codi._value_a) &&
                                _codi._b_dead == _o.is_dead())
                            {
                                _lst_temp.Add(_o);
                                _b_find = true;
                            }
                        }

                        if (_b_find)
                        {
                            _lst_select.Clear();
                            _lst_select.AddRange(_lst_temp);
                        }
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_selected_target)
            {
                // When _b_value is set, this replaces the parent's candidates with the current
                // target.
                bool _b_find = false;

                obj_container _o = _owner.get_target();

                if (_codi._b_value)
                {
                    if (_o != null)
                    {
                        if (_codi._target == skill_condi.e_target._e_enemy)
                        {
                            if (_o.get_friend_ship() != _owner.get_friend_ship() &&
                                _o.is_dead() == _codi._b_dead)
                            {
                                _lst_select.Clear();
                                _lst_select.Add(_o);
                                _b_find = true;
                            }
                        }
                        else if (_codi._target == skill_condi.e_target._e_party)
                        {
                            if (_o.get_friend_ship() == _owner.get_friend_ship() &&
                                _o.is_dead() == _codi._b_dead)
                            {
                                _lst_select.Clear();
                                _lst_select.Add(_o);
                                _b_find = true;
                            }
                        }
                        else
                        {
                            if (_o.is_dead() == _codi._b_dead)
                            {
                                _lst_select.Clear();
                                _lst_select.Add(_o);
                                _b_find = true;
                            }
                        }
                    }
                }
                else
                {
                    if (_o == null)
                    {
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_death)
            {
                // Dead state is compared with _b_value here too; this nested version filters
                // without logging.
                List<obj_container> _lst = null;
                bool _b_find = false;
                int _hp = 0;

                _lst_temp.Clear();

                if (_codi._target == skill_condi.e_target._e_self)
                {
                    _lst_select.Clear();

                    if (_owner.is_dead() == _codi._b_value)
                    {
                        _lst_select.Add(_owner);
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.is_dead() == _codi._b_value)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_o.is_dead() == _codi._b_value)
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    foreach (obj_container _o in _lst_select)
                    {
                        if (_o.is_dead() == _codi._b_value)
                        {
                            _lst_temp.Add(_o);
                            _b_find = true;
                        }
                    }

                    if (_b_find)
                    {
                        _lst_select.Clear();
                        _lst_select.AddRange(_lst_temp);
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_distance)
            {
                bool _b_find = false;

                List<obj_container> _lst = null;
                obj_container _o = null;

                // Distance conditions discard whatever the parent collected.
                _lst_select.Clear();

                if (_owner.get_friend_ship() == e_friendship._e_enemy)
                {
                    _lst = mgr_obj.singleton._lst_friend;
                }
                else
                {
                    _lst = mgr_obj.singleton._lst_enemy;
                }

                if (_codi._op == skill_condi.e_operator._e_sort_descending)
                {
                    _o = selec_target_descending(ref _lst);

                    if (null != _o)
                    {
                        _lst_select.Clear();
                        _lst_select.Add(_o);
                    }

                    _b_find = true;
                }
                else if (_codi._op == skill_condi.e_operator._e_sort_ascending)
                {
                    _o = selec_target_ascending(ref _lst);

                    if (null != _o)
                    {
                        _lst_select.Clear();
                        _lst_select.Add(_o);
                    }

                    _b_find = true;
                }
                else
                {
                    _o = _owner.get_target();

                    if (_o != null)
                    {
                        Vector3 _dir = (_o.get_tf().position - _owner.get_tf().position);

                        if (_codi._b_skill_dist)
                        {
                            char_skill _skill = _owner.get_select_skill();

                            if (_skill != null &&
                                _codi.check_value(_dir.magnitude, _skill.get_max()))
                            {
                                _b_find = true;
                            }
                        }
                        else if (_codi.check_value(_dir.magnitude, _codi._value_a))
                        {
                            _b_find = true;
                        }
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_manual_target)
            {
                bool _b_find = false;
                bool _b_check = false;

                // A missing manual target skips this condition whatever _target is.
                obj_container _o = _owner.get_manual_target();

                if (null == _o)
                {
                    continue;
                }

                if (_codi._target == skill_condi.e_target._e_self)
                {

                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    if (_o.is_dead() == _codi._b_dead)
                    {
                        _b_find = _owner.is_enemy(_o);
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    if (_o.is_dead() == _codi._b_dead &&
                        _owner.is_enemy(_o) == false)
                    {
                        _b_find = true;
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {
                    if (_o.is_dead() == _codi._b_dead)
                    {
                        _b_find = true;
                    }
                }
                else
                {
                    if (_o.is_dead() == _codi._b_dead)
                    {
                        _b_find = true;
                    }
                }

                if (_b_find == false)
                {
                    continue;
                }

                // The manual target becomes the only candidate before the nested list is checked.
                _lst_select.Clear();
                _lst_select.Add(_o);

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else if (_codi._condi == skill_condi.e_condi._e_friendship)
            {
                // Friendship check as at the top level; the self form adds the owner to the
                // parent's candidates.
                bool _b_find = false;

                List<obj_container> _lst = null;

                int _hp = 0;

                _lst_temp.Clear();

                if (_codi._target == skill_condi.e_target._e_self)
                {
                    _lst_select.Add(_owner);
                    _b_find = true;
                }
                else if (_codi._target == skill_condi.e_target._e_enemy)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_party)
                {
                    _lst_select.Clear();

                    if (_owner.get_friend_ship() == e_friendship._e_enemy)
                    {
                        _lst = mgr_obj.singleton._lst_enemy;
                    }
                    else
                    {
                        _lst = mgr_obj.singleton._lst_friend;
                    }

                    foreach (obj_container _o in _lst)
                    {
                        if (_codi._b_dead == _o.is_dead())
                        {
                            _lst_select.Add(_o);
                            _b_find = true;
                        }
                    }
                }
                else if (_codi._target == skill_condi.e_target._e_condi_selected)
                {

                }

                if (_b_find == false)
                {
                    continue;
                }

                bool _b_result = check_sub(_codi);

                if (_b_result)
                {
                    set_condi_result(_codi);
                    return true;
                }
            }
            else
            {

            }
        }

        // No nested condition passed, so the caller skips its parent. No ids were recorded from
        // this subtree, since set_condi_result runs only on the success path, but changes to
        // _lst_select remain.
        return false;
    }

}
