/*
 * Describes, computes and orders avatars for the UI. util_avatar_slot_info is filled from a table
 * row, a live container or a stored avatar record through its set_data__ methods. Its getters
 * compute exp, level, enchant step, max hp and max energy on first request and cache them, using
 * -1 as the unset marker. Max hp and energy come from util_avatar_stat, which builds a temporary
 * character or swaps a weapon in, reads the combined stats and then removes what it added.
 * util_avatar fills party lists by slot and sorts containers by grade, level or enchant step.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One avatar slot as the UI sees it. Exactly one data source is chosen by the set_data__ method
/// last called, and every cached value depends on that source.
/// </summary>
public class util_avatar_slot_info
{
    protected string _spritename = string.Empty;
    protected int _collider_width;
    protected int _collider_height;
    protected int _width;
    protected int _height;
    protected UIAtlas _atlas;
    /// <summary>
    /// Exp, level and enchant step use -1 to mean "not known yet". The getters fill them from the
    /// container on first read; set_data__st_avatar writes exp and step directly.
    /// </summary>
    protected int _exp = -1;
    protected int _level = -1;
    protected int _enchant_step = -1;

    /// <summary>
    /// Added to the container's enchant step only when get_enchant_step reads it from the
    /// container. A step taken from a stored record does not include it.
    /// </summary>
    protected int _inc_enchant_grade;
    protected info_avatar _info_avatar;
    protected obj_container _obj_container;
    /// <summary>
    /// Written only by set_data__st_avatar. initialize does not clear it, so it survives later
    /// set_data__ calls and keeps get_is_empty_slot false.
    /// </summary>
    protected FenteRio.st_avatar _st_avatar;

    /// <summary>
    /// Kept for the caller to use. Nothing in this class invokes the target or the function name.
    /// </summary>
    protected MonoBehaviour _on_click_target;
    protected string _on_click_funcion_name = string.Empty;

    protected e_selected_from _selected_from;

    protected bool _is_last_slot;

    protected bool _show_hp_and_energy;
    protected int _update_hp;
    protected int _update_energy;

    protected bool _update_new = true;

    protected FenteRio.user_info _user_info;

    /// <summary>
    /// Set on first read by get_max_hp and get_max_energy. No set_data__ method here clears them,
    /// so the first computed value stays.
    /// </summary>
    protected int _max_hp = -1;
    protected int _max_energy = -1;
    /// <summary>
    /// Shared by get_max_hp and get_max_energy, so one stat computation serves both. initialize
    /// clears only its _valid flag.
    /// </summary>
    protected util_avatar_stat.avatar_stat_data _avatar_result_stat;

    protected bool _locked;
    protected bool _tooltip_included;

    public void set_locked(bool p_val) { _locked = p_val; }
    public bool get_locked() { return _locked; }

    public void set_tooltip_included(bool p_tooltip_included) { _tooltip_included = p_tooltip_included; }
    public bool get_tooltip_included() { return _tooltip_included; }

    public void set_user_info(FenteRio.user_info p_user_info) { _user_info = p_user_info; }
    public FenteRio.user_info get_user_info() { return _user_info; }

    /// <summary>
    /// Needs _user_info and _st_avatar to be set first, because the stat helper dereferences both.
    /// If the container built there has no stat object, the struct is left invalid and the value
    /// read from it is cached anyway.
    /// </summary>
    public int get_max_hp()
    {
        if (_max_hp < 0)
        {
            if (!_avatar_result_stat._valid)
            {
                util_avatar_stat.get_result_stat_from_st_avatar(_user_info, _st_avatar, ref _avatar_result_stat);
            }
            _max_hp = _avatar_result_stat._max_hp;
        }
        return _max_hp;
    }

    public int get_max_energy()
    {
        if (_max_energy < 0)
        {
            if (!_avatar_result_stat._valid)
            {
                util_avatar_stat.get_result_stat_from_st_avatar(_user_info, _st_avatar, ref _avatar_result_stat);
            }
            _max_energy = _avatar_result_stat._max_energy;
        }
        return _max_energy;
    }

    public void set_show_hp_and_energy(bool p_v) { _show_hp_and_energy = p_v; }
    public bool get_show_hp_and_energy() { return _show_hp_and_energy; }

    public void set_update_hp(int p_hp) { _update_hp = p_hp; }
    public int get_update_hp() { return _update_hp; }

    public void set_update_energy(int p_energy) { _update_energy = p_energy; }
    public int get_update_energy() { return _update_energy; }

    public void set_update_new(bool p_v) { _update_new = p_v; }
    public bool get_update_new() { return _update_new; }

    public void set_is_last_slot(bool p_is_last_slot) { _is_last_slot = p_is_last_slot; }
    public bool get_is_last_slot() { return _is_last_slot; }

    /// <summary>
    /// Empty only when the table row, the container and the stored record are all null. A slot set
    /// from any one of them counts as filled.
    /// </summary>
    public bool get_is_empty_slot()
    {
        if (_info_avatar == null &&
            null == _obj_container &&
            _st_avatar == null)
        {
            return true;
        }
        return false;
    }

    public int collider_width { get { return _collider_width; } set { _collider_width = value; } }

    public int collider_height { get { return _collider_height; } set { _collider_height = value; } }

    public int width { get { return _width; } set { _width = value; } }

    public int height { get { return _height; } set { _height = value; } }
    
    /// <summary>
    /// Reads straight from the table row, so it fails on a slot that has no _info_avatar.
    /// </summary>
    public int grade { get { return _info_avatar.info_grade; } }

    public int inc_enchant_grade
    {
        get { return _inc_enchant_grade; }
        set { _inc_enchant_grade = value; }
    }

    public info_avatar info_avatar { get { return _info_avatar; } }

    public MonoBehaviour get_on_click_target()
    {
        return _on_click_target;
    }

    public string get_on_click_function_name()
    {
        return _on_click_funcion_name;
    }

    public void set_on_click_event(MonoBehaviour p_target, string p_funcion_name)
    {
        _on_click_target = p_target;
        _on_click_funcion_name = p_funcion_name;
    }

    public void set_selected_from(e_selected_from p_selected_from)
    {
        _selected_from = p_selected_from;
    }

    public e_selected_from get_selected_from()
    {
        return _selected_from;
    }
	
	public obj_container get_obj_container()
	{
		return _obj_container;
	}

    /// <summary>
    /// Returns the table row's id. This also needs _info_avatar to be non-null.
    /// </summary>
    public int get_info_avatar_index()
    {
        return _info_avatar.info_id;
    }

    public void get_avatar_element_string(ref string p_element_text, ref Color p_element_color)
    {
        util_avatar_stat.get_avatar_element_string(_info_avatar, ref p_element_text, ref p_element_color);
    }

    public void get_element_atlas_and_sprite_name(ref UIAtlas p_atlas, ref string p_sprite_name)
    {
        util_avatar_stat.get_element_atlas_and_sprite_name(_info_avatar, ref p_atlas, ref p_sprite_name);
    }

    public void get_element_sprite_info(ref UISprite p_sprite)
    {
        util_avatar_stat.get_class_sprite_data(_info_avatar, ref p_sprite);
    }

    /// <summary>
    /// Resolves the atlas and sprite name from the current table row on the first call only. If the
    /// atlas lookup returns null, the next call tries again.
    /// </summary>
    public void get_sprite_info(ref UIAtlas p_atlas, ref string p_spritename)
    {
        if (null == _atlas)
        {
            set_sprite_info_by_info_avatar(_info_avatar);
        }
        p_atlas = _atlas;
        p_spritename = _spritename;
    }
    /// <summary>
    /// Replaces the table row with a lookup result. On a miss _info_avatar becomes null, and the
    /// atlas and sprite name keep their old values.
    /// </summary>
    protected void set_sprite_info_by_avatar_table_index(int p_avatar_table_index)
    {
        _info_avatar = table_avatar.singleton.find_avatar(p_avatar_table_index);
        if (null == _info_avatar)
        {
            return;
        }
        _atlas = mgr_gui.singleton.get_ui_atlas(_info_avatar.info_atlas);
        _spritename = _info_avatar.info_icon;
    }

    private void set_sprite_info_by_info_avatar(info_avatar p_info_avatar)
    {
        _atlas = mgr_gui.singleton.get_ui_atlas(p_info_avatar.info_atlas);
        _spritename = p_info_avatar.info_icon;
    }

    /// <summary>
    /// True when exp is already cached or a container can supply it. A slot filled only from a
    /// table row gives false.
    /// </summary>
    public virtual bool has_valid_exp()
    {
        if (-1 != _exp)
        {
            return true;
        }

        if (null != _obj_container)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Needs a known source and a strictly positive step. For example, a container with step 0 and
    /// inc_enchant_grade 0 gives 0, so the result is false.
    /// </summary>
    public virtual bool has_valid_enchant_step()
    {
        if (-1 == _enchant_step &&
            null == _obj_container)
        {
            return false;
        }

        int enchant_step = get_enchant_step();
        if (0 < enchant_step)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Clears the cached exp and level so the next read asks the container again. On a slot without
    /// a container, both then stay -1 until set_data__st_avatar runs again.
    /// </summary>
    public void update_data__exp()
    {
        _exp = -1;
        _level = -1;
    }

    /// <summary>
    /// The container's exp is cast to int and cached. With neither a cached value nor a container,
    /// the result is -1.
    /// </summary>
    public virtual int get_exp()
    {
        if (-1 != _exp)
        {
            return _exp;
        }

        if (null != _obj_container)
        {
            _exp = (int)_obj_container.get_avatar_exp();
        }

        return _exp;
    }

    /// <summary>
    /// The container's level is taken first, but a known exp overrides it with the level from the
    /// exp table. get_exp is not called here, so a container slot uses the container's level unless
    /// exp was read earlier.
    /// </summary>
    public virtual int get_level()
    {
        if (-1 != _level)
        {
            return _level;
        }

        if (null != _obj_container)
        {
            _level = _obj_container.get_avatar_level();
        }

        if (-1 != _exp)
        {
            // Uses _info_avatar, so this path needs a table row as well as a known exp.
            _level = util_avatar_stat.calculate_level(_exp, _info_avatar.info_exp_type);
        }

        return _level;
    }

    /// <summary>
    /// Cached after the first container read. For example, a container step of 3 with
    /// inc_enchant_grade 2 caches 5, and later changes to inc_enchant_grade do not change it.
    /// </summary>
    public virtual int get_enchant_step()
    {
        if (-1 != _enchant_step)
        {
            return _enchant_step;
        }

        if (null != _obj_container)
        {
            int enchant_step = (int)_obj_container.get_avatar_enchant_step();
            _enchant_step = enchant_step + inc_enchant_grade;
        }

        return _enchant_step;
    }

    /// <summary>
    /// Resets only the stat validity flag and the container. Table row, record, exp, level, step
    /// and the cached max values are left alone.
    /// </summary>
    private void initialize()
    {
        _avatar_result_stat._valid = false;
        _obj_container = null;
    }
    public void set_data__none()
    {
        initialize();
    }

    /// <summary>
    /// When the lookup returns null, the slot is left exactly as it was.
    /// </summary>
    public void set_data__info_avatar_index(int p_index)
    {
        info_avatar real_info_player = table_avatar.singleton.get_avatar(p_index);
        if (real_info_player == null)
        {
            return;
        }
        set_data__info_avatar(real_info_player);
    }

    public void set_data__info_avatar(info_avatar p_info_avatar)
    {
        initialize();

        _info_avatar = p_info_avatar;
    }

    /// <summary>
    /// The container must be stored after set_data__info_avatar, because that call runs initialize,
    /// which sets _obj_container to null.
    /// </summary>
    public void set_data__container(obj_container p_container)
    {
        set_data__info_avatar(p_container.get_info_avatar());
        _obj_container = p_container;
    }

    /// <summary>
    /// initialize does not touch _st_avatar, exp or enchant step. Exp and step are written
    /// afterwards and become the cached values, so the container is not consulted for them; the
    /// cached level is cleared so that it follows the new exp.
    /// </summary>
    public void set_data__st_avatar(FenteRio.st_avatar p_st_avatar)
    {
        _st_avatar = p_st_avatar;

        set_data__info_avatar(p_st_avatar._info_avatar);

        _exp = (int)p_st_avatar._exp;
        _level = -1;
        _enchant_step = (int)p_st_avatar._enchant_step;
    }

    public string get_name()
    {
        return _info_avatar.get_name();
    }

    /// <summary>
    /// Returns the set's localized name, or an empty string when the set is not in the table.
    /// Unlike util_avatar_stat.get_set_name, it logs nothing.
    /// </summary>
    public string get_family_info()
    {
        int set_id = _info_avatar.info_set_id;
        info_avatar_set info = table_avatar.singleton.find_avatar_set(set_id);
        if(info == null)
        {
            return string.Empty;
        }

        return table_string.singleton.get_string_by_key(info.info_name_id);
    }

    /// <summary>
    /// Copies the shared normal frame's atlas and sprite name. The slot's own avatar data plays no
    /// part.
    /// </summary>
    public void get_frame_sprite_info(ref UISprite p_sprite_frame)
    {
        UISprite src_sprite = mgr_gui.singleton._avatar_frame_normal;
        p_sprite_frame.atlas = src_sprite.atlas;
        p_sprite_frame.spriteName = src_sprite.spriteName;
    }
}

/// <summary>
/// Static stat and display helpers. The stat readers need a container whose _stat is present;
/// without it they leave the output struct untouched.
/// </summary>
public class util_avatar_stat
{
    /// <summary>
    /// Only the bonuses from equipped items, as filled by get_current_additional_stat.
    /// </summary>
    public struct avatar_additional_stat_data
    {
        public int _max_hp;
        public int _atk;
        public int _matk;
        public int _def;
        public int _mdef;
        public int _critical_damage;
        public int _critical_rate;
        public int _dodge_rate;
    }
    /// <summary>
    /// _valid is set true by the base and result fillers. Callers such as get_max_hp check it to
    /// decide whether to compute again.
    /// </summary>
    public struct avatar_stat_data
    {
        public bool _valid;
        public int _level;
        public int _exp;
        public float _exp_ratio;
        public int _max_energy;
        public int _max_hp;
        public int _atk;
        public int _matk;
        public int _def;
        public int _mdef;
        public int _recovery;
        public int _critical_damage;
        public int _critical_rate;
        public int _hit_rate;
        public int _dodge_rate;
        public int _attack_speed;
        public int _attack_speed_rate;
    }

    /// <summary>
    /// Equips the weapon from the stored avatar record only when the container's weapon has a
    /// different db id, reads the combined stats, then removes the item it added and any inventory
    /// it created. An inventory that already existed is kept, and the container is switched back
    /// to its previous weapon.
    /// </summary>
    public static void get_result_stat_from_obj_container_with_equip_weapon(obj_container p_obj_container, 
                                                                            ref util_avatar_stat.avatar_stat_data p_avatar_stat_data)
    {
        // The inventory key is the account id, or the user name when the account id is null or
        // empty. The same key is used to create and to remove the inventory.
        FenteRio.user_info player_info = p_obj_container.get_user_info();
        string p_logid = player_info._aid;
        if (string.IsNullOrEmpty(p_logid))
        {
            p_logid = player_info._name;
        }
        FenteRio.st_avatar st_avatar = p_obj_container.get_st_avatar_in_user_info();
        string weapon_temp_db_id = st_avatar._st_equips._weapon_st_item._id;

        bool inven_created = false;
        // A missing inventory is created so the record's weapon can be added to it. It is removed
        // again at the end.
        data_item_inven real_inven = mgr_inven.singleton.find_player_inven(p_logid);
        if (null == real_inven)
        {
            real_inven = mgr_inven.singleton.create_inven(p_logid);
            inven_created = true;
        }

        char_item real_weapon_item = p_obj_container.get_equip_weapon();
        bool create_temp_item = true;
        // The real weapon counts as the same weapon only when its db id equals the record's weapon
        // id. A null real weapon always leads to a temporary copy.
        if (null != real_weapon_item &&
            real_weapon_item.get_db_id() == st_avatar._st_equips._weapon_st_item._id)
        {
            create_temp_item = false;
        }

        char_item temp_item = null;
        if (create_temp_item)
        {
            temp_item = mgr_inven.singleton.create_and_add_item_from_st_item(p_logid, st_avatar._st_equips._weapon_st_item);
            p_obj_container.change_weapon(temp_item);
        }
        // Levels are recalculated after the weapon change and before the stats are read, so the
        // result includes the swapped weapon.
        p_obj_container.calc_level(false);
        util_avatar_stat.get_current_result_stat(p_obj_container, ref p_avatar_stat_data);

        if (create_temp_item)
        {
            // The previous weapon, which may be null, is put back and the level is recalculated
            // again, so the container leaves with its own equipment.
            p_obj_container.change_weapon(real_weapon_item);
            p_obj_container.calc_level(false);
            real_inven.remove_item(st_avatar._st_equips._weapon_st_item._id);
        }

        if (inven_created)
        {
            mgr_inven.singleton.remove_inven(p_logid);
        }
    }

    /// <summary>
    /// Builds a throwaway character from the record, equips its weapon (a copy unless the
    /// inventory already holds it), reads the combined stats and then tears down what it made.
    /// The stats are read before the container is removed; an existing inventory and its item stay.
    /// </summary>
    public static void get_result_stat_from_st_avatar(FenteRio.user_info p_user_info, FenteRio.st_avatar p_st_avatar,
                                                      ref util_avatar_stat.avatar_stat_data p_avatar_stat_data)
    {
        // Same key rule as the container variant: account id first, user name as the fallback.
        string p_logid = p_user_info._aid;
        if (string.IsNullOrEmpty(p_logid))
        {
            p_logid = p_user_info._name;
        }

        obj_container real_obj_container = null;

        List<char_item> real_equiped_item_list = new List<char_item>();
        data_item_inven real_inven = null;
        char_item real_weapon_item = null;

        int avatar_table_index = p_st_avatar._info_avatar.info_id;
        // The character is built from the record's table id under the game root. Record and user
        // info are attached before any weapon or stat step reads them.
        real_obj_container = mgr_obj.singleton.create_char(avatar_table_index, mgr_obj.singleton._root_game);
        real_obj_container.set_st_avatar_in_user_info(p_st_avatar);
        real_obj_container.set_user_info(p_user_info);

        string weapon_temp_db_id = p_st_avatar._st_equips._weapon_st_item._id;
        real_inven = mgr_inven.singleton.find_player_inven(p_logid);
        bool inven_created = null == real_inven;
        if (null == real_inven)
        {
            real_inven = mgr_inven.singleton.create_inven(p_logid);
        }
        // Checked before the add, so the removal further down drops the weapon only when this call
        // brought it in.
        bool item_created = null == real_inven.find_item(weapon_temp_db_id);
        real_weapon_item = mgr_inven.singleton.create_and_add_item_from_st_item(p_logid, p_st_avatar._st_equips._weapon_st_item);

        real_obj_container.change_weapon(real_weapon_item);
        real_obj_container.calc_level(false); // 무기를 변경한 후에 호출해야 한다.
        util_avatar_stat.get_current_result_stat(real_obj_container, ref p_avatar_stat_data);

        // After this the temporary container is gone, which is why the stats were copied into the
        // ref struct first.
        mgr_obj.singleton.remove_container_obj_by_cid(real_obj_container.get_cid(), false);
        real_obj_container = null;

        if (item_created)
        {
            real_inven.remove_item(p_st_avatar._st_equips._weapon_st_item._id);
        }
        if (inven_created)
        {
            mgr_inven.singleton.remove_inven(p_logid);
        }
    }

    // 성장 계수(입력된 레벨과 돌파 스텝)에 의한 파라미터(아직 라인 스텟과 옵션에 의한 효과는 포함하지 않은 상태) 적용한 스탯.
    public static void get_current_base_stat(obj_container p_avatar, ref util_avatar_stat.avatar_stat_data p_avatar_stat_data)
    {
        // Without a stat object the struct is left unchanged, including _valid.
        if (null == p_avatar._stat)
        {
            return;
        }

        p_avatar_stat_data._valid = true;

        // 기본 정보
        p_avatar_stat_data._level = p_avatar.get_avatar_level();
        p_avatar_stat_data._exp = (int)p_avatar.get_avatar_exp();
        p_avatar_stat_data._exp_ratio = p_avatar.get_avatar_exp_ratio();
        // 스텟
        p_avatar_stat_data._atk = p_avatar._stat.get_base_atk();
        p_avatar_stat_data._max_hp = p_avatar._stat.get_base_hp_max();
        p_avatar_stat_data._def = p_avatar._stat.get_base_phy_def();
        p_avatar_stat_data._mdef = p_avatar._stat.get_base_mag_def();
        p_avatar_stat_data._recovery = p_avatar._stat.get_base_recovery();
        p_avatar_stat_data._critical_damage = p_avatar._stat.get_base_critical_damage();
        p_avatar_stat_data._critical_rate = p_avatar._stat.get_base_critical_rate();
        p_avatar_stat_data._hit_rate = p_avatar._stat.get_base_hit_rate();
        p_avatar_stat_data._dodge_rate = p_avatar._stat.get_base_dodge_rate();
        p_avatar_stat_data._attack_speed_rate = p_avatar._stat.get_base_atk_speed_rate();
        p_avatar_stat_data._attack_speed = p_avatar._stat.get_base_atk_speed();
        // Max energy comes from the container rather than from _stat, just as it does in
        // get_current_result_stat.
        p_avatar_stat_data._max_energy = (int)p_avatar.get_energy_max();
    }

    // 아바타에 장착한 아이템(무기, 방어구, 장신구)로 인한 스탯 증가치를 합한 결과.
    public static void get_current_additional_stat(obj_container p_avatar, ref util_avatar_stat.avatar_additional_stat_data p_avatar_stat_data)
    {
        // No validity flag exists on this struct, so a missing _stat leaves all its fields as the
        // caller passed them.
        if (null == p_avatar._stat)
        {
            return;
        }

        p_avatar_stat_data._atk = p_avatar._stat.get_atk_additional();
        p_avatar_stat_data._max_hp = p_avatar._stat.get_additional_hp();
        p_avatar_stat_data._def = p_avatar._stat.get_phy_def_additional();
        p_avatar_stat_data._mdef = p_avatar._stat.get_mag_def_additional();
        p_avatar_stat_data._critical_damage = p_avatar._stat.get_critical_damage_additional();
        p_avatar_stat_data._critical_rate = p_avatar._stat.get_critical_rate_additional();
        p_avatar_stat_data._dodge_rate = p_avatar._stat.get_dodge_rate_additional();
    }

    // get_current_base_stat, get_current_additional_stat 을 합한 결과.
    public static void get_current_result_stat(obj_container p_avatar, ref util_avatar_stat.avatar_stat_data p_avatar_stat_data)
    {
        // Level, exp and exp ratio are not written here; they keep whatever the caller's struct
        // held.
        if (null == p_avatar._stat)
        {
            return;
        }

        p_avatar_stat_data._valid = true;

        // 스텟 = 기본스탯 + 추가스탯
        p_avatar_stat_data._atk = (int)p_avatar._stat._stat_result._atk;
        p_avatar_stat_data._max_hp = (int)p_avatar._stat._stat_result._hp_max;
        p_avatar_stat_data._def = (int)p_avatar._stat._stat_result._phy_def;
        p_avatar_stat_data._mdef = (int)p_avatar._stat._stat_result._mag_def;
        p_avatar_stat_data._recovery = (int)p_avatar._stat._stat_result._recovery_hp;
        p_avatar_stat_data._critical_damage = (int)p_avatar._stat._stat_result._critical_damage;
        p_avatar_stat_data._critical_rate = (int)p_avatar._stat._stat_result._critical_rate;
        p_avatar_stat_data._hit_rate = (int)p_avatar._stat._stat_result._hit_rate;
        p_avatar_stat_data._dodge_rate = (int)p_avatar._stat._stat_result._dodge_rate;
        p_avatar_stat_data._attack_speed_rate = (int)p_avatar._stat._stat_result._atk_speed_rate;
        p_avatar_stat_data._attack_speed = (int)p_avatar._stat._stat_result._atk_speed;
        p_avatar_stat_data._max_energy = (int)p_avatar.get_energy_max();
    }

    /// <summary>
    /// Shows the new value, then marks the change. For example, new 120 against current 100 gives
    /// +20, an up arrow and green text; 90 gives a down arrow and red; equal values hide the arrow
    /// and use white.
    /// </summary>
    public static void update_stat_label_and_arrow_sprite(int p_new_stat, int p_current_stat, ref UILabel p_label, ref UISprite p_arrow_sprite, UISprite p_arrow_up, UISprite p_arrow_down)
    {
        p_label.text = p_new_stat.ToString();

        int difference = p_new_stat - p_current_stat;
        if (difference == 0)
        {
            util_common.set_active(p_arrow_sprite.gameObject, false);
            p_label.color = Color.white;
        }
        else
        {
            util_common.set_active(p_arrow_sprite.gameObject, true);

            if (0 < difference)
            {
                p_arrow_sprite.atlas = p_arrow_up.atlas;
                p_arrow_sprite.spriteName = p_arrow_up.spriteName;
                // The rotation is copied along with the sprite, so a single arrow widget can show
                // either direction.
                p_arrow_sprite.transform.localRotation = p_arrow_up.transform.localRotation;
                p_label.color = Color.green;
            }
            else
            {
                p_arrow_sprite.atlas = p_arrow_down.atlas;
                p_arrow_sprite.spriteName = p_arrow_down.spriteName;
                p_arrow_sprite.transform.localRotation = p_arrow_down.transform.localRotation;
                p_label.color = Color.red;
            }
        }
    }

    /// <summary>
    /// Looks up the table row for the current exp and returns its level, or -1 when no row matches.
    /// </summary>
    public static int calculate_level(int p_exp, int p_exp_type)
    {
        info_avatar_exp avatar_exp = table_avatar.singleton.find_avatar_exp__current(p_exp);
        if (null == avatar_exp)
        {
            return -1;
        }
        return avatar_exp.info_level;
    }

    /// <summary>
    /// Sets the class atlas, tints the widget with the main element's color and picks the class
    /// icon. A null avatar leaves the sprite untouched.
    /// </summary>
    public static void get_class_sprite_data(info_avatar p_info_avatar, ref UISprite p_sprite)
    {
        if (null == p_info_avatar)
        {
            return;
        }

        p_sprite.atlas = mgr_gui.singleton._avatar_class_atlas;
        p_sprite.GetComponent<UIWidget>().color = mgr_gui.singleton.get_element_color(p_info_avatar.info_element);
        p_sprite.spriteName = p_info_avatar.get_class_icon();
    }

    public static void get_avatar_element_string(info_avatar p_info_avatar, ref string p_element_text, ref Color p_element_color)
    {
        string element = string.Empty;
        // A non-empty sub-element string produces "main/sub", such as "A/B" for element names A
        // and B; otherwise only the main element is shown. The color always follows the main
        // element.
        if (string.Empty != table_coding_string.singleton.get_str_avatar_element(p_info_avatar.info_subelement_skill))
        {
            element = string.Format("{0}/{1}", table_coding_string.singleton.get_str_avatar_element(p_info_avatar.info_element), table_coding_string.singleton.get_str_avatar_element(p_info_avatar.info_subelement_skill));
        }
        else
        {
            element = string.Format("{0}", table_coding_string.singleton.get_str_avatar_element(p_info_avatar.info_element));
        }

        p_element_text = element;
        p_element_color = mgr_gui.singleton.get_element_color(p_info_avatar.info_element);
    }

    /// <summary>
    /// A missing element row leaves both outputs unchanged. A missing UI atlas sets p_atlas to
    /// null, logs the id and leaves the sprite name unchanged.
    /// </summary>
    public static void get_element_atlas_and_sprite_name(info_avatar p_info_avatar, ref UIAtlas p_atlas, ref string p_sprite_name)
    {
        info_element_atlas avatar_element_atlas = table_common.singleton.get_element_atlas(p_info_avatar.info_element);
        if (avatar_element_atlas == null)
        {
            return;
        }

        int id_atlas = avatar_element_atlas.info_atlas;
        p_atlas = mgr_gui.singleton.get_ui_atlas(id_atlas);
        if (null == p_atlas)
        {
            log_reporter.ReportError(string.Format("fail to get ui atlas. id = {0}.", id_atlas));
            return;
        }
        p_sprite_name = avatar_element_atlas.info_icon;
    }

    /// <summary>
    /// Returns the localized set name. A null avatar or a missing set gives an empty string, and
    /// the missing-set case also logs the set id.
    /// </summary>
    public static string get_set_name(info_avatar p_info_avatar)
    {
        if (null == p_info_avatar)
        {
            return string.Empty;
        }

        info_avatar_set p_info_avatar_set = table_avatar.singleton.find_avatar_set(p_info_avatar.info_set_id); ;
        if (null == p_info_avatar_set)
        {
            log_reporter.ReportError("[기획팀체크] info_avatar_set 정보가 없습니다. info_set_id = " + p_info_avatar.info_set_id);
            return string.Empty;
        }

        return table_string.singleton.get_string_by_key(p_info_avatar_set.info_name_id);
    }

    /// <summary>
    /// Collects the five slot ids, keeping only positive ones. For example, slots 101, 102, 0, 0, 0
    /// give [101, 102].
    /// </summary>
    public static void get_set_avatars(info_avatar p_info_avatar, ref List<int> p_set_avatar_index_list)
    {
        if (null == p_info_avatar)
        {
            return;
        }

        info_avatar_set p_info_avatar_set = table_avatar.singleton.find_avatar_set(p_info_avatar.info_set_id); ;
        if (null == p_info_avatar_set)
        {
            log_reporter.ReportError("[기획팀체크] info_avatar_set 정보가 없습니다. info_set_id = " + p_info_avatar.info_set_id);
            return;
        }

        // The list is cleared only after the set is found, so on a null avatar or a missing set
        // the caller's list keeps its old contents.
        p_set_avatar_index_list.Clear();
        int[] set_avatar_index_list = new int[]{p_info_avatar_set.info_slot_1, p_info_avatar_set.info_slot_2, p_info_avatar_set.info_slot_3, p_info_avatar_set.info_slot_4, p_info_avatar_set.info_slot_5};
        for (int i = 0; i < set_avatar_index_list.Length; ++i)
        {
            if (0 < set_avatar_index_list[i])
            {
                p_set_avatar_index_list.Add(set_avatar_index_list[i]);
            }
        }
    }

    /// <summary>
    /// Returns the set's skill array, or null for a null avatar or a missing set.
    /// </summary>
    public static int[] get_set_synergy_skills(info_avatar p_info_avatar)
    {
        if (null == p_info_avatar)
        {
            return null;
        }

        info_avatar_set p_info_avatar_set = table_avatar.singleton.find_avatar_set(p_info_avatar.info_set_id); ;
        if (null == p_info_avatar_set)
        {
            log_reporter.ReportError("[기획팀체크] info_avatar_set 정보가 없습니다. info_set_id = " + p_info_avatar.info_set_id);
            return null;
        }
        return p_info_avatar_set.info_skill;
    }

    public static string get_set_desc_string(info_avatar p_info_avatar)
    {
        if (null == p_info_avatar)
        {
            return string.Empty;
        }

        info_avatar_set p_info_avatar_set = table_avatar.singleton.find_avatar_set(p_info_avatar.info_set_id); ;
        if (null == p_info_avatar_set)
        {
            log_reporter.ReportError("[기획팀체크] info_avatar_set 정보가 없습니다. info_set_id = " + p_info_avatar.info_set_id);
            return string.Empty;
        }

        return table_string.singleton.get_string_by_key(p_info_avatar_set.info_desc_id);
    }

    /// <summary>
    /// Treats the last entry of the level-ordered exp list as the highest level and returns that
    /// level.
    /// </summary>
    public static int get_avatar_max_level_in_system()
    {
        info_avatar_exp level_max_avatar_exp = table_avatar.singleton._avatar_exp_list__level[table_avatar.singleton._avatar_exp_list__level.Count - 1];
        if (null == level_max_avatar_exp)
        {
            log_reporter.ReportError("failed to get avatar max level in system.");
        }
        return level_max_avatar_exp.info_level;
    }
}

/// <summary>
/// Helpers over lists of avatars.
/// </summary>
public class util_avatar
{
    /// <summary>
    /// The player's characters of a party's avatars, by slot; an avatar the player no longer has
    /// leaves its slot empty (null). False without a party.
    /// </summary>
    public static bool get_exist_avatar_list_from_st_party(FenteRio.st_party p_st_party, ref List<obj_container> p_avatar_list)
    {
        // Cleared first, so a false result still leaves the caller with an empty list.
        p_avatar_list.Clear();
        if (null == p_st_party)
        {
            return false;
        }
        List<obj_container> owned = mgr_obj.singleton.get_self_control().get_avatar_container_list_from_inven();
        foreach (ulong id in p_st_party._avatar_id_list)
        {
            // Find returns null when the player no longer owns the avatar, so each party slot
            // keeps its position in the list.
            p_avatar_list.Add(owned.Find(delegate (obj_container p_con) { return id == p_con.get_st_avatar_in_user_info()._id; }));
        }
        return true;
    }

    /// <summary>
    /// Sorts by grade, level or enchant step in the given order. Ties keep the same avatars together
    /// when grouping (by table id), then go by level and grade, highest first, then by cid. With
    /// p_selected_first the avatar selected in the avatar info comes first.
    /// </summary>
    public static void sort_avatar_list(e_avatar_sort_by p_sort_by, e_sort_order p_sort_order, bool p_grouping, bool p_selected_first, ref List<obj_container> p_avatar_list)
    {
        p_avatar_list.Sort(delegate (obj_container a, obj_container b)
        {
            if (p_selected_first)
            {
                // For bools true compares greater than false, so comparing b to a puts the
                // selected avatar first.
                int selected = b.is_selected_from(e_selected_from.ui_avatar_info).CompareTo(a.is_selected_from(e_selected_from.ui_avatar_info));
                if (0 != selected) return selected;
            }
            int result = get_sort_value(a, p_sort_by).CompareTo(get_sort_value(b, p_sort_by));
            // Only the main key is reversed; the tie-breaks below keep their fixed direction. For
            // example, sorting descending by level with a at 10 and b at 8 gives 1, negated to -1,
            // so a comes first.
            if (e_sort_order.descending == p_sort_order) result = -result;
            if (0 == result && p_grouping) result = a.get_avatar_table_id().CompareTo(b.get_avatar_table_id());
            if (0 == result) result = b.get_avatar_level().CompareTo(a.get_avatar_level());
            if (0 == result) result = b._char.get_grade().CompareTo(a._char.get_grade());
            // The cid comparison is the final tie-break, so avatars with different cids always
            // have a set order even though List.Sort is not stable.
            if (0 == result) result = a.get_cid().CompareTo(b.get_cid());
            return result;
        });
    }

    /// <summary>
    /// Any sort key other than level or enchant falls through to grade.
    /// </summary>
    static int get_sort_value(obj_container p_avatar, e_avatar_sort_by p_sort_by)
    {
        switch (p_sort_by)
        {
            case e_avatar_sort_by.level:
                return p_avatar.get_avatar_level();
            case e_avatar_sort_by.enchant:
                return p_avatar.get_avatar_enchant_step();
            default:
                return p_avatar._char.get_grade();
        }
    }
}
