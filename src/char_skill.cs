/*
 * Tracks one equipped skill at runtime: its cooldown, a group cooldown, an optional cast hold, and
 * a cost gauge that an ACTIVE skill must fill before use. set_info must come before set_owner,
 * which writes the owner into the shared storage_skill and may build the checker pair. process is
 * called with each frame's delta to advance the _t_process timer shared with slot_item and, in
 * time-based cost mode, to fill the gauge. apply or request_cast_time start a use, apply_group
 * imposes a group cooldown, and the check_* methods test the selected or passed target before
 * firing.
 */
using UnityEngine;
using System;

public class char_skill : slot_item
{
    /// <summary>
    /// Skill data shared with the owner; set_owner stores the owner on it, and most getters below
    /// fall back to a default while it is null.
    /// </summary>
    public storage_skill _info;
    /// <summary>
    /// Built by create_checker; check_ai, check_skill and check_skill_pre read its result and its
    /// _select target.
    /// </summary>
    public skill_checker _checker;
    /// <summary>
    /// Second checker made from the same config but left untagged; only check_target drives it.
    /// </summary>
    public skill_checker _target_checker;
    /// <summary>
    /// True while process measures _t_process against the group cool time instead of the skill's
    /// own cool time.
    /// </summary>
    public bool _b_group_cool;
    /// <summary>
    /// Carry-over time for apply_group; process calls apply_group after a cooldown ends only when
    /// this is positive.
    /// </summary>
    public float _t_remain;
    /// <summary>
    /// Gauge that grows toward get_skill_cost and is capped there by both setters; is_enable needs
    /// it full for ACTIVE skills.
    /// </summary>
    public float _current_cost;

    /// <summary>
    /// Owner's cid copied by set_owner; -1 until then.
    /// </summary>
    public int _cid = -1;

    /// <summary>
    /// While set, process does nothing at all (no timer, no cost) and the skill is never enabled.
    /// </summary>
    public bool _b_wait;
    /// <summary>
    /// Set by request_cast_time; process clears it once _t_process reaches the cast time, and the
    /// skill is disabled meanwhile.
    /// </summary>
    public bool _b_hold;
    /// <summary>
    /// True while process runs an unfinished cooldown, false once _b_finish_cool is seen.
    /// </summary>
    public bool _b_t_test;
    public bool _b_base_sub;
    public bool _b_calc_time;
    public bool _b_init_cost;

    public char_skill ()
    {
    }

    /// <summary>
    /// Must be called before set_owner and the other members that read _info without a null check.
    /// </summary>
    public void set_info(storage_skill p_info)
    {
        _info = p_info;
    }

    /// <summary>
    /// Requires set_info first, since _info is dereferenced without a null check. A checker pair is
    /// built only when the storage reports get_checker() above 0; otherwise _checker keeps whatever
    /// it held.
    /// </summary>
    public void set_owner(obj_container p_con)
    {
        _cid = p_con.get_cid();
        _info._owner = p_con;

        if (_info.get_checker() > 0)
        {
            create_checker(p_con);
        }
    }

    /// <summary>
    /// Checked in order, flags first: a PASSIVE skill, a wait or hold, missing info, a running
    /// group cooldown or a base slot that is not enabled each disable it. get_skill_equip returns
    /// BASE when _info is null, so the first test is safe before the null check.
    /// </summary>
    public override bool is_enable()
    {
        if (get_skill_equip() == ZENVOVIA.e_skill_equip.PASSIVE)
            return false;

        if (_b_wait)
            return false;

        if (_b_hold)
            return false;

        if (_info == null)
            return false;

        if (_b_group_cool)
            return false;

        if (!base.is_enable())
            return false;

        // Only ACTIVE skills are gated by cost; with cost 10 and _current_cost 7.5 this returns
        // false until the gauge reaches 10.
        if (_info.get_skill_equip() == ZENVOVIA.e_skill_equip.ACTIVE)
        {
            if (_current_cost < _info.get_skill_cost())
                return false;
        }

        return true;
    }

    /// <summary>
    /// Same gates as is_enable minus the cost test, so an ACTIVE skill whose cooldown is over but
    /// whose gauge is not full still passes.
    /// </summary>
    public bool is_enable_only_cool()
    {
        if (get_skill_equip() == ZENVOVIA.e_skill_equip.PASSIVE)
            return false;

        if (_b_wait)
            return false;

        if (_b_hold)
            return false;

        if (_info == null)
            return false;

        if (_b_group_cool)
            return false;

        if (!base.is_enable())
            return false;

        return true;
    }

    /// <summary>
    /// Needs _info set; true once the gauge has reached the full cost.
    /// </summary>
    public bool is_cost()
    {
        if (_current_cost < _info.get_skill_cost())
            return false;

        return true;
    }

    /// <summary>
    /// Per-frame tick. The cost gauge is advanced before any cooldown test so it keeps filling
    /// while the skill is ready; a waiting skill skips both.
    /// </summary>
    public void process(float p_t_delta)
    {
        if (_b_wait)
            return;

        set_skill_cost_by_t(p_t_delta);

        // Nothing to time once the base reports the cooldown finished.
        if (_b_finish_cool)
        {
            _b_t_test = false;
            return;
        }

        if (!_b_t_test)
        {
            _b_t_test = true;
        }

        // One counter serves the cast hold, the group cooldown and the normal cooldown, so
        // whichever phase is active reads the same elapsed time.
        _t_process += p_t_delta;

        // During a cast hold the cooldown is not checked. _t_process is not cleared when the hold
        // ends, so the cast time counts toward the cool time: with cast 1 and cool 5, the cooldown
        // ends 4 seconds after the hold is released.
        if (_b_hold)
        {
            if (_t_process >= _info.get_cast_time())
            {
                _b_hold = false;
            }
            return;
        }

        // A group cooldown is measured against get_cool_time_group rather than the skill's own
        // cool time.
        if (_b_group_cool)
        {
            if (_t_process >= _info.get_cool_time_group())
            {
                _b_group_cool = false;
                // After reset(), a positive _t_remain chains straight into apply_group.
                reset();

                if (_t_remain > 0.0f)
                    apply_group();
            }
            return;
        }

        // Normal cooldown end; the group flag is cleared here too so the state matches the group
        // branch.
        if (_t_process >= _info.get_cool_time())
        {
            _b_group_cool = false;
            reset();

            if (_t_remain > 0.0f)
                apply_group();
        }
    }

    /// <summary>
    /// Fraction of the active cooldown elapsed, e.g. group cool 4 with _t_process 1 gives 0.25. A
    /// zero duration returns 0 rather than dividing by zero; the result is not clamped.
    /// </summary>
    public override float get_cool_rate()
    {
        if (_b_group_cool)
        {
            if (_info.get_cool_time_group().Equals(0.0f))
            {
                return 0.0f;
            }
            return _t_process / _info.get_cool_time_group();
        }
        if (_info.get_cool_time().Equals(0.0f))
        {
            return 0.0f;
        }
        return _t_process / _info.get_cool_time();
    }

    /// <summary>
    /// Remaining seconds of the active cooldown, rounded up: cool 5 with _t_process 3.2 leaves 1.8,
    /// which gives 2. A zero duration or an elapsed cooldown gives 0.
    /// </summary>
    public virtual int get_cool_time()
    {
        float time = 0.0f;

        if (_b_group_cool)
        {
            if (_info.get_cool_time_group().Equals(0.0f))
            {
                return 0;
            }

            time = _info.get_cool_time_group() - _t_process;

            if (time <= 0.0f)
            {
                return 0;
            }

            return Mathf.CeilToInt(time);
        }

        if (_info.get_cool_time().Equals(0.0f))
        {
            return 0;
        }

        time = _info.get_cool_time() - _t_process;

        if (time <= 0.0f)
        {
            return 0;
        }

        return Mathf.CeilToInt(time);
    }

    /// <summary>
    /// Drops both cooldown kinds and any carry-over, on top of the base reset().
    /// </summary>
    public void clear()
    {
        reset();

        _b_group_cool = false;
        _t_remain = 0.0f;
    }

    /// <summary>
    /// Starts the normal cooldown for a use that fires at once, discarding any group cooldown or
    /// carry-over. Only an ACTIVE skill with an owner calls set_active_skill_cost(2) on that owner.
    /// </summary>
    public void apply()
    {
        restart_cool();
        _t_remain = 0.0f;

        _b_group_cool = false;

        if (null != _info._owner)
        {
            if (_info.get_skill_equip() == ZENVOVIA.e_skill_equip.ACTIVE)
                _info._owner.set_active_skill_cost(2);
        }
    }

        /// <summary>
        /// Like apply, but sets _b_hold so process first counts up to the cast time, during which
        /// is_enable returns false; the owner is not notified.
        /// </summary>
        public void request_cast_time()
    {
        restart_cool();
        _t_remain = 0.0f;

        _b_group_cool = false;

        _b_hold = true;
    }

    /// <summary>
    /// Imposes a group cooldown. If the own cooldown is still running and the group time is longer
    /// than what is left, _t_process restarts at group minus remaining: cool 10, _t_process 7 and
    /// group 5 leave 3, so _t_process becomes 2, process ends the group cooldown 3 seconds later at
    /// 5, and get_cool_rate reports 0.4. If the group time is not longer, nothing changes.
    /// </summary>
    public void apply_group()
    {
        _t_remain = 0.0f;

        if (_b_finish_cool == false)
        {
            float time = _info.get_cool_time() - _t_process;
            if (_info.get_cool_time_group() > time)
            {
                _t_remain = _info.get_cool_time_group() - time;
                restart_cool();
                _t_process = _t_remain;
                _t_remain = 0.0f;
                _b_group_cool = true;
            }
        }
        else
        {
            // Cooldown already finished: _t_remain was zeroed at the top, so the group cooldown
            // runs in full from 0.
            restart_cool();
            _t_process = _t_remain;
            _t_remain = 0.0f;
            _b_group_cool = true;
        }
    }

    /// <summary>
    /// Passes the weapon on to the storage; does nothing without info.
    /// </summary>
    public void change_res_info(ZENVOVIA.e_weapon p_weapon)
    {
        if (_info != null)
        {
            _info.change_res_info(p_weapon);
        }
    }

    /// <summary>
    /// This getter and those after it return a fixed fallback while _info is null: an empty string,
    /// -1, null, 0 or a default enum value such as ARC, ACTOR, AVA_BOT, NONE or BASE.
    /// </summary>
    public string get_skill_name()
    {
        if (_info == null)
        {
            return string.Empty;
        }
        return _info.get_skill_name();
    }

    public long get_id()
    {
        if (_info == null)
        {
            return -1;
        }
        return _info._id;
    }

    public info_skill_res get_skill_res()
    {
        if (_info == null)
        {
            return null;
        }
        return _info._res;
    }

    public int get_skill_id()
    {
        if (_info == null)
        {
            return -1;
        }
        return _info.get_skill_id();
    }

    public info_skill get_skill_info()
    {
        if (_info == null)
        {
            return null;
        }
        return _info._info;
    }

    public int get_production()
    {
        if (_info == null)
        {
            return 0;
        }
        return _info.get_production();
    }

    public UIAtlas get_atlas()
    {
        if (_info == null)
        {
            return null;
        }
        return _info.get_atlas();
    }

    public string get_icon()
    {
        if (_info == null)
        {
            return string.Empty;
        }
        return _info.get_icon();
    }

    public int get_effectattach()
    {
        if (_info == null)
        {
            return 0;
        }
        return _info.get_effectattach();
    }

    public ZENVOVIA.e_interface_target get_interface_target()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_interface_target.NONE;
        }
        return _info.get_interface_target();
    }

    public ZENVOVIA.e_area get_area()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_area.ARC;
        }
        return _info.get_area();
    }

    /// <summary>
    /// Min and max range map to the storage's near and far values.
    /// </summary>
    public float get_min()
    {
        if (_info == null)
        {
            return 0.0f;
        }
        return _info.get_near();
    }

    public float get_max()
    {
        if (_info == null)
        {
            return 0.0f;
        }
        return _info.get_far();
    }

    /// <summary>
    /// The storage's fov is cast to int.
    /// </summary>
    public int get_fov()
    {
        if (_info == null)
        {
            return 0;
        }
        return (int)_info.get_fov();
    }

    public ZENVOVIA.e_skill_type get_skill_type()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_skill_type.ACTOR;
        }
        return _info.get_skill_type();
    }

    public ZENVOVIA.e_skill_start get_skill_start()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_skill_start.AVA_BOT;
        }
        return _info.get_skill_start();
    }

    public ZENVOVIA.e_skill_force get_skill_force()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_skill_force.NONE;
        }
        return _info.get_skill_force();
    }

    public ZENVOVIA.e_skill_equip get_skill_equip()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_skill_equip.BASE;
        }
        return _info.get_skill_equip();
    }

    public ZENVOVIA.e_skill_start get_skill_start_effpos()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_skill_start.AVA_BOT;
        }
        return _info.get_skill_start_effpos();
    }

    public trigger_skill create_trigger_skill(obj_container p_con_owner, obj_container p_target)
    {
        if (_info == null)
        {
            return null;
        }
        return _info.create_trigger_skill(p_con_owner, p_target);
    }

    public void copy_trigger_skill(trigger_skill p_trigger, obj_container p_con_owner, obj_container p_target)
    {
        if (_info == null)
        {
            return;
        }
        _info.copy_trigger_skill(p_trigger, p_con_owner, p_target);
    }

    /// <summary>
    /// Reads the cast type straight from the inner info record, which must be non-null whenever
    /// _info is set.
    /// </summary>
    public ZENVOVIA.e_cast_type get_cast_type()
    {
        if (_info == null)
        {
            return ZENVOVIA.e_cast_type.NONE;
        }
        return _info._info.info_cast_type;
    }

    public float get_cast_time()
    {
        if (_info == null)
        {
            return 0.0f;
        }
        return _info.get_cast_time();
    }

    public int get_start_sd()
    {
        if (_info == null)
        {
            return 0;
        }
        return _info.get_start_sd();
    }

    public int get_beaten_sd()
    {
        if (_info == null)
        {
            return 0;
        }
        return _info.get_beaten_sd();
    }

    /// <summary>
    /// Needs _info set. Returns the effect object that create_effect builds under p_parent.
    /// </summary>
    public GameObject create_eff_start(GameObject p_parent, Vector3 p_pos, Quaternion p_rot)
    {
        GameObject obj = mgr_obj.singleton.create_effect(_info.get_strat_eff(), p_pos, p_rot, p_parent);

        return obj;
    }

    /// <summary>
    /// Overload that also takes a scale and goes through load_async_res, so no object is returned
    /// to the caller.
    /// </summary>
    public void create_eff_start(GameObject p_parent, Vector3 p_scale, Vector3 p_pos, Quaternion p_rot)
    {
        mgr_obj.singleton.load_async_res(e_res_type._effect, _info.get_strat_eff(), p_scale, p_pos, p_rot, p_parent);
    }

    /// <summary>
    /// Needs both _info and its _res. The main checker is tagged with this skill, its equip type,
    /// id and name; the target checker is built from the same info_checker only when the first
    /// succeeded and gets no tags. If creation fails, _checker becomes null but _target_checker
    /// keeps any earlier value.
    /// </summary>
    public skill_checker create_checker(obj_container p_con_owner)
    {
        if (_info == null || _info._res == null)
        {
            return null;
        }

        _checker = _info.create_checker(_info._res.info_checker, p_con_owner);
        if (null != _checker)
        {
            _checker._skill = this;
            _checker._e_type = _info.get_skill_equip();
            _checker._view_skill_id = _info.get_skill_id();
            _checker._view_skill_name = _info.get_skill_name();
            _target_checker = _info.create_checker(_info._res.info_checker, p_con_owner);
        }
        return _checker;
    }

    /// <summary>
    /// False when no checker exists; otherwise the checker's AI test decides.
    /// </summary>
    public bool check_ai()
    {
        if (null != _checker)
        {
            if (_checker.check_ai())
                return true;
        }

        return false;
    }

    public void apply_condi_result()
    {
        if (null != _checker)
        {
            _checker.apply_condi_result();
        }
    }

    /// <summary>
    /// Both weapon checks always return true, so the weapon never blocks a skill here.
    /// </summary>
    public bool check_re_weapon()
    {
        return true;
    }

    public bool check_ex_weapon()
    {
        return true;
    }

    /// <summary>
    /// Runs the checker, lets it pick _select, then applies the target rule shared by the check_*
    /// methods: NONE passes; for SELF, TARGET_ANY, TARGET_ENEMY and TARGET_PARTY, re_status NONE
    /// needs a living selection, DEATH needs a dead one and any other status passes. Any other
    /// interface target, a missing checker or a failed check gives false.
    /// </summary>
    public bool check_skill()
    {
        if (null != _checker)
        {
            if (_checker.check_skill())
            {
                _checker.selec_target();

                if (_info.get_interface_target() == ZENVOVIA.e_interface_target.NONE)
                {
                    return true;
                }

                if (_info.get_interface_target() == ZENVOVIA.e_interface_target.SELF)
                {
                    if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }
                    if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (!_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }
                
                    return true;
                }

                if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ANY)
                {
                    if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }
                    if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (!_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }

                    return true;
                }

                if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ENEMY)
                {
                    if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }
                    if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (!_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }

                    return true;
                }

                if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_PARTY)
                {
                    if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }
                    if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
                    {
                        if (null == _checker._select)
                        {
                            return false;
                        }

                        if (!_checker._select.is_dead())
                        {
                            return false;
                        }

                        return true;
                    }

                    return true;
                }
            }
        }

        return false;
    }

    public bool is_checker_sub_skill()
    {
        if (_checker == null)
        {
            return false;
        }

        return _checker._sub_skill;
    }

    /// <summary>
    /// Runs the target checker only for the selection it leaves behind; the return value is always
    /// false.
    /// </summary>
    public bool check_target()
    {
        if (null != _target_checker)
        {
            if (_target_checker.check_skill())
            {
                _target_checker.selec_target();
            }
        }

        return false;
    }

    /// <summary>
    /// Applies the target rule of check_skill to p_target directly, without any checker; _info and
    /// its inner info must be set.
    /// </summary>
    public bool check_skill_pre_mt(obj_container p_target)
    {
        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.NONE)
        {
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.SELF)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ANY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ENEMY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_PARTY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same outcome as check_skill, written with early returns: no checker or a failed check gives
    /// false before any target is selected.
    /// </summary>
    public bool check_skill_pre()
    {
        if (null == _checker)
        {
            return false;
        }

        if (!_checker.check_skill())
        {
            return false;
        }

        _checker.selec_target();

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.NONE)
        {
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.SELF)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (!_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ANY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (!_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ENEMY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (!_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_PARTY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == _checker._select)
                {
                    return false;
                }

                if (!_checker._select.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same rule as check_skill_pre_mt, applied to a caller-supplied target; _checker is not
    /// touched.
    /// </summary>
    public bool check_skill_no_checker(obj_container p_target)
    {
        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.NONE)
        {
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.SELF)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ANY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_ENEMY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        if (_info.get_interface_target() == ZENVOVIA.e_interface_target.TARGET_PARTY)
        {
            if (_info._info.info_re_status == ZENVOVIA.e_status.NONE)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            if (_info._info.info_re_status == ZENVOVIA.e_status.DEATH)
            {
                if (null == p_target)
                {
                    return false;
                }

                if (!p_target.is_dead())
                {
                    return false;
                }

                return true;
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Copies the other skill's checker result into ours only when both have a checker; p_skill
    /// itself must not be null.
    /// </summary>
    public void copy_result_from_checker(char_skill p_skill)
    {
        if (_checker == null)
        {
            return;
        }

        if (null != p_skill._checker)
        {
            _checker.copy_result_from_checker(p_skill._checker);
        }
    }

    /// <summary>
    /// Builds one line per buff target in the skill's info, looking up the buff and then its
    /// description string; entries missing either are skipped. b_first flips only after a
    /// successful lookup, so targets A, a missing one, then C yield A, a newline and C with no
    /// leading newline, and an empty list yields an empty string.
    /// </summary>
    public string get_description()
    {
        string description = string.Empty;

        bool b_first = true;
        string c = string.Empty;

        foreach (ZENVOVIA.buff_target data in _info._info._lst_target)
        {
            info_buff info = table_buff.singleton.find_buff(data._buff);
            if (info == null)
            {
                continue;
            }

            data_dgs_string str = table_buff_string.singleton.find_info(info.info_desc_id);
            if (str == null)
            {
                continue;
            }

            if (b_first)
            {
                b_first = false;
                c = string.Empty;
            }
            else
            {
                c = "\n";
            }

            description += c + data.get_complete_text(str);
        }

        return description;
    }

    /// <summary>
    /// Manual gauge top-up, ignored when mgr_obj runs time-based costs (_b_skill_cool_time). The
    /// sum is capped at the full cost: cost 10, gauge 8, add 5 gives 10. There is no lower bound,
    /// so a negative value can push the gauge below zero.
    /// </summary>
    public void set_skill_cost(int p_cost)
    {
        if (mgr_obj.singleton._b_skill_cool_time)
            return;

        _current_cost += p_cost;
        if (_current_cost > _info.get_skill_cost())
        {
            _current_cost = _info.get_skill_cost();
        }
    }

    /// <summary>
    /// Time-based counterpart of set_skill_cost, fed the frame delta by process: it adds only when
    /// _b_skill_cool_time is on and the owner reports this as its active skill, so the two setters
    /// never both apply. Returns whether anything was added; a cost of 10 fills after 10 seconds of
    /// processed, non-waiting frames.
    /// </summary>
    public bool set_skill_cost_by_t(float p_cost)
    {
        if (!mgr_obj.singleton._b_skill_cool_time)
            return false;

        if (null == _info._owner)
        {
            return false;
        }

        if (null != _info._owner && !_info._owner.is_active_skill(this))
        {
            return false;
        }

        _current_cost += p_cost;
        if (_current_cost > _info.get_skill_cost())
        {
            _current_cost = _info.get_skill_cost();
        }

        return true;
    }

    /// <summary>
    /// Needs _info set; the gauge is set straight to full.
    /// </summary>
    public void fill_skill_cost()
    {
        _current_cost = _info.get_skill_cost();
    }

    /// <summary>
    /// Gauge fill as a fraction, e.g. 7.5 of 10 gives 0.75; no info or a non-positive cost gives 0,
    /// avoiding division by zero.
    /// </summary>
    public float get_rate_cost()
    {
        if (_info == null)
            return 0;

        if (_info.get_skill_cost() <= 0)
            return 0;

        float rate = _current_cost / _info.get_skill_cost();

        return rate;
    }

    /// <summary>
    /// One minus the fill fraction, so 7.5 of 10 gives 0.25; the fallback is 1, the empty-gauge
    /// value.
    /// </summary>
    public float get_rate_cost_invert()
    {
        if (_info == null)
            return 1;

        if (_info.get_skill_cost() <= 0)
            return 1;

        float rate = _current_cost / _info.get_skill_cost();

        return 1 - rate;
    }

    public int get_skill_cost()
    {
        if (_info == null)
            return 0;

        return _info.get_skill_cost();
    }

    /// <summary>
    /// Empties the gauge; an ACTIVE skill is then disabled by is_enable until it refills.
    /// </summary>
    public void reset_skill_cost()
    {
        _current_cost = 0;
    }

    /// <summary>
    /// False without a checker, else the checker's heal flag.
    /// </summary>
    public bool is_heal_skill()
    {
        if (_checker == null)
            return false;

        return _checker._b_heal_skill;
    }
}
