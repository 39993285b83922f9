using System.Collections.Generic;

/// <summary>
/// One rule of a skill_checker's tree: a condition on a target group, the values it tests, the
/// results (skill, buff, AI state, sub skill) it gives when it and one of its sub-rules match.
/// </summary>
public class skill_condi
{
	public enum e_condi
	{
		_e_none,
		_e_auto,
		_e_auto_manual,
		_e_hold_auto_manual,
		_e_agro_full,
		_e_last_hitter,
		_e_agro_top,
		_e_class,
		_e_hp,
		_e_selected_target,
		_e_manual_target,
		_e_death,
		_e_distance,
		_e_friendship,
	}

	public enum e_target
	{
		_e_self,
		_e_enemy,
		_e_party,
		_e_condi_selected,
		_e_target,
	}

	public enum e_operator
	{
		_e_equal,
		_e_not_equal,
		_e_less,
		_e_less_equal,
		_e_greater,
		_e_greater_equal,
		_e_sort_ascending,
		_e_sort_descending,
	}

	public e_condi _condi = e_condi._e_none;
	public e_target _target = e_target._e_self;
	public e_operator _op = e_operator._e_equal;
	public float _value_a;
	public bool _b_value;
	public bool _b_percent;
	public bool _b_dead;
	public bool _b_skill_dist;
	public ZENVOVIA.e_class _value_class;

	public int _skill_id;
	public int _buff_id;
	public StateID _state_id = StateID.NullStateID;
	public bool _sub_skill;

	public List<skill_condi> _lst_condi = new List<skill_condi>();

	/// <summary>
	/// p_value against p_ref by the operator; the sort operators pass any value.
	/// </summary>
	public bool check_value(float p_value, float p_ref)
	{
		switch (_op)
		{
		case e_operator._e_equal: return p_value == p_ref;
		case e_operator._e_not_equal: return p_value != p_ref;
		case e_operator._e_less: return p_value < p_ref;
		case e_operator._e_less_equal: return p_value <= p_ref;
		case e_operator._e_greater: return p_value > p_ref;
		case e_operator._e_greater_equal: return p_value >= p_ref;
		}
		return true;
	}
}
