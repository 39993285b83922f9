/// <summary>
/// A character's stats. The base comes from its table row grown by its level (each level above 1
/// adds the row's growth) plus the stats of the enchant materials of every enchant step it has
/// passed; the additional part is what its equipped items add; the result is their sum.
/// </summary>
public class obj_stat
{
	/// <summary>
	/// The stat set that base, additional and result each hold: twelve float stats, zeroed by clear
	/// and summed field by field by the add overloads, each of which adds only the fields its
	/// source has.
	/// </summary>
	public class stat_values
	{
		public float _hp_max;
		public float _atk;
		public float _phy_def;
		public float _mag_def;
		public float _recovery_hp;
		public float _critical_damage;
		public float _critical_rate;
		public float _hit_rate;
		public float _dodge_rate;
		public float _atk_speed;
		public float _atk_speed_rate;
		public float _cool_time_group;

		public void clear()
		{
			_hp_max = _atk = _phy_def = _mag_def = _recovery_hp = 0f;
			_critical_damage = _critical_rate = _hit_rate = _dodge_rate = 0f;
			_atk_speed = _atk_speed_rate = _cool_time_group = 0f;
		}

		public void add(stat_values p_other)
		{
			_hp_max += p_other._hp_max;
			_atk += p_other._atk;
			_phy_def += p_other._phy_def;
			_mag_def += p_other._mag_def;
			_recovery_hp += p_other._recovery_hp;
			_critical_damage += p_other._critical_damage;
			_critical_rate += p_other._critical_rate;
			_hit_rate += p_other._hit_rate;
			_dodge_rate += p_other._dodge_rate;
			_atk_speed += p_other._atk_speed;
			_atk_speed_rate += p_other._atk_speed_rate;
			_cool_time_group += p_other._cool_time_group;
		}

		/// <summary>
		/// An enchant material adds ten of the stats; _atk_speed and _cool_time_group are left as
		/// they are.
		/// </summary>
		public void add(info_consume_item p_item)
		{
			_hp_max += p_item.info_HP;
			_atk += p_item.info_ATK;
			_phy_def += p_item.info_PHY_DEF;
			_mag_def += p_item.info_MAG_DEF;
			_recovery_hp += p_item.info_RECOVERY_HP;
			_critical_damage += p_item.info_critical_damage;
			_critical_rate += p_item.info_critical_rate;
			_dodge_rate += p_item.info_dodge_rate;
			_hit_rate += p_item.info_hit_rate;
			_atk_speed_rate += p_item.info_atk_speed_rate;
		}

		/// <summary>
		/// An equipped item adds seven stats; recovery, hit rate, both attack speeds and the
		/// cooldown group are left as they are.
		/// </summary>
		public void add(info_item p_item)
		{
			_hp_max += p_item.info_HP;
			_atk += p_item.info_ATK;
			_phy_def += p_item.info_PHY_DEF;
			_mag_def += p_item.info_MAG_DEF;
			_critical_damage += p_item.info_critical_damage;
			_critical_rate += p_item.info_critical_rate;
			_dodge_rate += p_item.info_dodge_rate;
		}
	}

	public stat_values _stat_base = new stat_values();
	public stat_values _stat_additional = new stat_values();
	public stat_values _stat_result = new stat_values();

	/// <summary>
	/// Computes the stats of an avatar row at a level and enchant step, wearing p_equips (null
	/// entries are empty slots).
	/// </summary>
	public void calc(info_avatar p_info, int p_level, int p_enchant_step, params info_item[] p_equips)
	{
		// All three sets are zeroed first, so a null row leaves every stat at 0 and calling calc
		// again doesn't add onto the last result.
		_stat_base.clear();
		_stat_additional.clear();
		_stat_result.clear();
		if (null == p_info)
		{
			return;
		}

		// Level 1 or below grows nothing. At level 5 with info_HP 100 and info_HP_growth 20, grown
		// is 4 and _hp_max is 100 + 20 * 4 = 180. Only hp, attack and both defenses grow; the
		// stats below are the row's own values.
		int grown = p_level > 1 ? p_level - 1 : 0;
		_stat_base._hp_max = p_info.info_HP + p_info.info_HP_growth * grown;
		_stat_base._atk = p_info.info_ATK + p_info.info_ATK_growth * grown;
		_stat_base._phy_def = p_info.info_PHY_DEF + p_info.info_PHY_DEF_growth * grown;
		_stat_base._mag_def = p_info.info_MAG_DEF + p_info.info_MAG_DEF_growth * grown;
		_stat_base._recovery_hp = p_info.info_RECOVERY_HP;
		_stat_base._critical_damage = p_info.info_critical_damage;
		_stat_base._critical_rate = p_info.info_critical_rate;
		_stat_base._hit_rate = p_info.info_hit_rate;
		_stat_base._dodge_rate = p_info.info_dodge_rate;
		_stat_base._atk_speed = p_info.info_atk_speed;
		_stat_base._atk_speed_rate = p_info.info_atk_speed_rate;

		// Steps 0 to p_enchant_step - 1 are summed, so enchant step 3 adds the materials of steps
		// 0, 1 and 2; a step of 0 or less adds nothing. A step without a material row, or an id
		// table_consume_item doesn't find, is skipped.
		for (int step = 0; step < p_enchant_step; ++step)
		{
			info_avatar_enchant_material materials = table_avatar.singleton.find_avatar_enchant_material_info(p_info.info_enchant_id, step);
			if (null == materials)
			{
				continue;
			}
			foreach (int id in materials.info_consume_item_id)
			{
				info_consume_item material = table_consume_item.singleton.get_info_consume_item(id);
				if (null != material)
				{
					_stat_base.add(material);
				}
			}
		}

		// Equipment goes only into _stat_additional, so the get_base_* getters show the character
		// as it would be without its items.
		foreach (info_item equip in p_equips)
		{
			if (null != equip)
			{
				_stat_additional.add(equip);
			}
		}

		// _stat_result was cleared above, so after these two adds it holds exactly base plus
		// additional.
		_stat_result.add(_stat_base);
		_stat_result.add(_stat_additional);
	}

	public float get_atk() { return _stat_result._atk; }
	/// <summary>
	/// The base and additional getters cast to int, which truncates toward zero: a base attack of
	/// 12.9 reads as 12.
	/// </summary>
	public int get_base_hp_max() { return (int)_stat_base._hp_max; }
	public int get_base_atk() { return (int)_stat_base._atk; }
	public int get_base_phy_def() { return (int)_stat_base._phy_def; }
	public int get_base_mag_def() { return (int)_stat_base._mag_def; }
	public int get_base_recovery() { return (int)_stat_base._recovery_hp; }
	public int get_base_critical_damage() { return (int)_stat_base._critical_damage; }
	public int get_base_critical_rate() { return (int)_stat_base._critical_rate; }
	public int get_base_hit_rate() { return (int)_stat_base._hit_rate; }
	public int get_base_dodge_rate() { return (int)_stat_base._dodge_rate; }
	public int get_base_atk_speed() { return (int)_stat_base._atk_speed; }
	public int get_base_atk_speed_rate() { return (int)_stat_base._atk_speed_rate; }

	public int get_additional_hp() { return (int)_stat_additional._hp_max; }
	public int get_atk_additional() { return (int)_stat_additional._atk; }
	public int get_phy_def_additional() { return (int)_stat_additional._phy_def; }
	public int get_mag_def_additional() { return (int)_stat_additional._mag_def; }
	public int get_critical_damage_additional() { return (int)_stat_additional._critical_damage; }
	public int get_critical_rate_additional() { return (int)_stat_additional._critical_rate; }
	public int get_dodge_rate_additional() { return (int)_stat_additional._dodge_rate; }

	/// <summary>
	/// These getters, like get_atk, read the summed result as a float without rounding.
	/// </summary>
	public float get_atk_speed() { return _stat_result._atk_speed; }
	public float get_atk_speed_rate() { return _stat_result._atk_speed_rate; }
	public float get_cool_time_group() { return _stat_result._cool_time_group; }
}
