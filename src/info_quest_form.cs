using System.Collections.Generic;

/// <summary>
/// A quest's form: the script of its steps. Each form type holds the values the steps take from it
/// (a scene, a team position group, a camera, an enemy package with its position group).
/// </summary>
public class info_quest_form
{
	public int info_id;
	public Dictionary<e_quest_form_type, int[]> _dic_value = new Dictionary<e_quest_form_type, int[]>();

	/// <summary>
	/// The scene a _load_scene step loads.
	/// </summary>
	public int load_scene
	{
		get
		{
			return get_value(e_quest_form_type._load_scene);
		}
	}

	/// <summary>
	/// The form type's value, -1 when the form has none.
	/// </summary>
	public int get_value(e_quest_form_type p_type)
	{
		int[] _val;
		if (!_dic_value.TryGetValue(p_type, out _val) || 0 == _val.Length)
		{
			return -1;
		}
		return _val[0];
	}

	/// <summary>
	/// An enemy form's package (p_res_idx) and position group (p_tf_group); -1 leaves both when the
	/// form has no such pair.
	/// </summary>
	public int get_value_enemy_pos(e_quest_form_type p_type, ref int p_res_idx, ref int p_tf_group)
	{
		int[] _val;
		if (!_dic_value.TryGetValue(p_type, out _val) || 2 > _val.Length)
		{
			return -1;
		}
		p_res_idx = _val[0];
		p_tf_group = _val[1];
		return _val[0];
	}
}
