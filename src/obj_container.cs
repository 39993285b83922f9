using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character in the game: its record (storage_char: table row, level, exp, enchant step,
/// weapon), the server's record when it is a player's avatar, what it wears, and its stats.
/// </summary>
public partial class obj_container : MonoBehaviour
{
	public storage_char _char = new storage_char();
	public obj_stat _stat = new obj_stat();

	FenteRio.user_info _user_info;
	FenteRio.st_avatar _st_avatar;
	char_item _equip_weapon;
	List<e_selected_from> _selected_list = new List<e_selected_from>();

	public int get_cid()
	{
		return _char._cid;
	}

	public Transform get_tf()
	{
		return transform;
	}

	public info_avatar get_info_avatar()
	{
		return _char.get_data();
	}

	public int get_avatar_table_id()
	{
		return _char._id_avatar;
	}

	public int get_avatar_level()
	{
		return _char.get_level();
	}

	public int get_avatar_exp()
	{
		return _char._exp;
	}

	/// <summary>
	/// How far the exp has come from this level's start to the next level's (0 to 1); 0 at the
	/// last level.
	/// </summary>
	public float get_avatar_exp_ratio()
	{
		List<info_avatar_exp> levels = table_avatar.singleton._avatar_exp_list__level;
		for (int i = 0; i + 1 < levels.Count; ++i)
		{
			if (levels[i].info_level == _char._lvl_char)
			{
				return (float)(_char._exp - levels[i].info_exp) / (levels[i + 1].info_exp - levels[i].info_exp);
			}
		}
		return 0f;
	}

	public int get_avatar_enchant_step()
	{
		return _char.get_enchant();
	}

	public int get_enchant_id()
	{
		return _char.get_enchant_id();
	}

	public float get_energy_max()
	{
		info_avatar info = get_info_avatar();
		return null == info ? 0f : info.info_max_energy;
	}

	public void set_user_info(FenteRio.user_info p_user_info)
	{
		_user_info = p_user_info;
	}

	public FenteRio.user_info get_user_info()
	{
		return _user_info;
	}

	/// <summary>
	/// The server's record of this avatar: its row, exp and level, enchant step and weapon become
	/// this character's.
	/// </summary>
	public void set_st_avatar_in_user_info(FenteRio.st_avatar p_st_avatar)
	{
		_st_avatar = p_st_avatar;
		_char.copy(p_st_avatar);
	}

	public FenteRio.st_avatar get_st_avatar_in_user_info()
	{
		return _st_avatar;
	}

	public bool can_equip_weapon()
	{
		info_avatar info = get_info_avatar();
		return null != info && ZENVOVIA.e_weapon.NONE != info.info_weapon_type;
	}

	public char_item get_equip_weapon()
	{
		return _equip_weapon;
	}

	/// <summary>
	/// Wears p_item as the weapon (null takes it off); the stats follow on the next calc_level.
	/// </summary>
	public void change_weapon(char_item p_item)
	{
		if (null != _equip_weapon)
		{
			_equip_weapon.set_equipped(false);
		}
		_equip_weapon = p_item;
		if (null != p_item)
		{
			p_item.set_equipped(true);
			info_item info = p_item.get_info_item();
			_char._weapon = null == info ? 0 : info.info_id;
		}
	}

	/// <summary>
	/// Whether a material is put into the slot of the current enchant step.
	/// </summary>
	public bool has_equiped_enchant_item(int p_slot_index)
	{
		if (null == _st_avatar)
		{
			return false;
		}
		List<int> items = _st_avatar._st_equips._enchant_item_list;
		return p_slot_index < items.Count && 0 != items[p_slot_index];
	}

	/// <summary>
	/// The level from the exp, then the stats at that level, enchant step and weapon. A rise in
	/// level is reported when p_b_report_levelup.
	/// </summary>
	public void calc_level(bool p_b_report_levelup)
	{
		int prev_level = _char._lvl_char;
		int level = util_avatar_stat.calculate_level(_char._exp, _char.get_exp_type());
		if (0 < level)
		{
			_char._lvl_char = level;
		}
		if (p_b_report_levelup && prev_level < _char._lvl_char)
		{
			Debug.Log(string.Format("level up {0} : {1} -> {2}", _char.get_name(), prev_level, _char._lvl_char));
		}
		_stat.calc(get_info_avatar(), _char._lvl_char, _char.get_enchant(), null == _equip_weapon ? null : _equip_weapon.get_info_item());
		reset_hp();
	}

	public void set_selected_from(e_selected_from p_selected_from, bool p_select)
	{
		if (p_select)
		{
			if (!is_selected_from(p_selected_from))
			{
				_selected_list.Add(p_selected_from);
			}
		}
		else
		{
			_selected_list.Remove(p_selected_from);
		}
	}

	public bool is_selected_from(e_selected_from p_selected_from)
	{
		return _selected_list.Contains(p_selected_from);
	}

	// The character in battle: side, HP, targets, aggro, skills, attack positions, AI state.
	public e_friendship _friend_ship = e_friendship._e_friend;
	public int _hp;
	public bool _b_dead;
	public bool _b_auto_skill = true;
	/// <summary>
	/// Time since the player picked the manual target.
	/// </summary>
	public float _t_auto_cur_manual_sel;
	public obj_container _target;
	public obj_container _manual_target;
	public obj_container _last_hitter;
	public List<agro_info> _lst_agro = new List<agro_info>();
	public List<char_skill> _lst_skill = new List<char_skill>();
	public char_skill _select_skill;
	public char_skill _active_skill;
	public obj_attack_lock _attack_lock;
	public StateID _state_ai = StateID.NullStateID;
	/// <summary>
	/// Where a camera looking at this character sits (a child of it).
	/// </summary>
	public Transform _tf_target_camera;

	public Transform get_target_camera()
	{
		return _tf_target_camera;
	}

	public Vector3 get_pos()
	{
		return transform.position;
	}

	public ZENVOVIA.e_class get_class()
	{
		return _char.get_class();
	}

	public e_friendship get_friend_ship()
	{
		return _friend_ship;
	}

	public bool is_enemy(obj_container p_con)
	{
		return null != p_con && p_con.get_friend_ship() != _friend_ship;
	}

	public int get_hp()
	{
		return _hp;
	}

	public float get_hp_max()
	{
		return _stat._stat_result._hp_max;
	}

	public float get_hp_ratio()
	{
		float max = get_hp_max();
		return 0f < max ? _hp / max : 0f;
	}

	public bool is_dead()
	{
		return _b_dead;
	}

	/// <summary>
	/// HP in percent of the maximum, 0 without a maximum.
	/// </summary>
	public int calc_hp_percent()
	{
		float _max = _stat._stat_result._hp_max;
		return _max <= 0f ? 0 : (int)(_hp * 100f / _max);
	}

	public bool is_auto_skill()
	{
		return _b_auto_skill;
	}

	public obj_container get_target()
	{
		return _target;
	}

	public obj_container get_manual_target()
	{
		return _manual_target;
	}

	/// <summary>
	/// The player's pick; the hold window (_t_auto_cur_manual_sel) starts again.
	/// </summary>
	public void set_manual_target(obj_container p_con)
	{
		_manual_target = p_con;
		_t_auto_cur_manual_sel = 0f;
	}

	public obj_container get_last_hitter()
	{
		return _last_hitter;
	}

	/// <summary>
	/// The attacker with the most aggro, null when none.
	/// </summary>
	public agro_info get_top_agro_info()
	{
		agro_info _top = null;
		foreach (agro_info _a in _lst_agro)
		{
			if (null == _top || _top._agro < _a._agro)
			{
				_top = _a;
			}
		}
		return _top;
	}

	public char_skill get_select_skill()
	{
		return _select_skill;
	}

	public bool is_active_skill(char_skill p_skill)
	{
		return _active_skill == p_skill;
	}

	/// <summary>
	/// A used active skill charges the character's active skills by p_cost points.
	/// </summary>
	public void set_active_skill_cost(int p_cost)
	{
		foreach (char_skill _skill in _lst_skill)
		{
			if (_skill.get_skill_equip() == ZENVOVIA.e_skill_equip.ACTIVE)
			{
				_skill.set_skill_cost(p_cost);
			}
		}
	}

	/// <summary>
	/// An attack position around this character free for p_con (or already p_con's), null when
	/// all are taken or it has none.
	/// </summary>
	public atk_lock is_enable_lock(obj_container p_con)
	{
		return null == _attack_lock ? null : _attack_lock.is_enable_lock(p_con);
	}

	public void change_state_ai(StateID p_state)
	{
		_state_ai = p_state;
		_t_state = 0f;
	}

	// What the player's input reaches: the selection marks, the info above the head, the move
	// order, the lobby's camera slot and animations.
	public int _lobby_camera_slot_id = -1;
	public int _ava_slot_index;
	public bool _b_control_by_user;
	public bool _b_sel_player;
	public bool _b_sel_enemy;
	public bool _b_sel_all_mark;
	public bool _b_ui_info = true;
	public bool _b_ui_info_3d;
	public bool _b_shadow;
	public bool _b_move;
	public Vector3 _v_move_target;
	public StateID _state_ai_next = StateID.NullStateID;
	public e_anim _e_ani = e_anim._e_stand;
	public WrapMode _wrap_ani;

	public ZENVOVIA.e_class get_avatar_class()
	{
		return _char.get_class();
	}

	public int get_ava_slot_index()
	{
		return _ava_slot_index;
	}

	public bool is_control_by_user()
	{
		return _b_control_by_user;
	}

	public void set_active(bool p_val)
	{
		gameObject.SetActive(p_val);
	}

	public void active_sel_player(bool p_val)
	{
		_b_sel_player = p_val;
	}

	public void active_sel_enemy(bool p_val)
	{
		_b_sel_enemy = p_val;
	}

	public void active_sel_all_mark(bool p_val)
	{
		_b_sel_all_mark = p_val;
	}

	public void active_ui_info(bool p_val)
	{
		_b_ui_info = p_val;
	}

	public void active_ui_info_3d(bool p_val)
	{
		_b_ui_info_3d = p_val;
	}

	public void set_shadow(bool p_val)
	{
		_b_shadow = p_val;
	}

	public void set_move_target_pos(Vector3 p_pos)
	{
		_v_move_target = p_pos;
		_b_move = true;
	}

	/// <summary>
	/// The AI state to take on its next update.
	/// </summary>
	public void set_next_ai_state(StateID p_state)
	{
		_state_ai_next = p_state;
	}

	public void reset_move()
	{
		_b_move = false;
		_v_move_target = transform.position;
	}

	public void play_ani(e_anim p_ani, int p_idx)
	{
		_e_ani = p_ani;
		_wrap_ani = WrapMode.Default;
	}

	/// <summary>
	/// One of the animation's takes, blended in over p_fade.
	/// </summary>
	public void play_ani_rand(e_anim p_ani, WrapMode p_wrap, float p_speed, float p_fade)
	{
		_e_ani = p_ani;
		_wrap_ani = p_wrap;
	}
	public string get_avatar_name()
	{
		return _char.get_name();
	}

	public void reset_hp()
	{
		_hp = (int)get_hp_max();
		_b_dead = 0 >= _hp;
	}

	/// <summary>
	/// Takes p_damage off the HP (not below 0, nor below 1 for the player's side while the
	/// tutorial keeps it alive); the boss HUD follows its boss; at 0 the character dies.
	/// </summary>
	public void set_damage(int p_damage)
	{
		if (_b_dead)
		{
			return;
		}
		int _hp_min = e_friendship._e_friend == _friend_ship && mgr_prologue.singleton._b_is_notdead_friend ? 1 : 0;
		_hp = Mathf.Max(_hp_min, _hp - p_damage);
		_b_dead = 0 == _hp;
		ui_panel_hud_boss boss_hud = mgr_gui.singleton._pl_hud_boss;
		if (null != boss_hud && mgr_quest.singleton.get_boss() == this)
		{
			boss_hud.set_hp(this, get_hp_ratio());
		}
	}
}
