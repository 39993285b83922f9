using UnityEngine;

/// <summary>
/// One matched arena opponent on the arena panel: name, level and rank, and whether a match can
/// be entered against it now (entries left, cooldown).
/// </summary>
public class ui_pvp_search_result_slot : MonoBehaviour
{
	public enum e_enable_state
	{
		enabled,
		disabled__remain_count,
		disabled__cooltime,
	}

	public UILabel _label_name;
	public UILabel _label_level;
	public UILabel _label_rank;
	public UIButton _button_fight;

	private FenteRio.st_opponent _st_opponent;
	private e_enable_state _enable_state;

	public FenteRio.st_opponent get_opponent()
	{
		return _st_opponent;
	}

	public e_enable_state get_enable_state()
	{
		return _enable_state;
	}

	public void set_data_none()
	{
		_st_opponent = null;
		_label_name.text = string.Empty;
		_label_level.text = string.Empty;
		_label_rank.text = string.Empty;
	}

	public void set_data(FenteRio.st_opponent p_st_opponent)
	{
		_st_opponent = p_st_opponent;
		_label_name.text = util_opponent.get_opponent_name(p_st_opponent._nick);
		_label_level.text = "Lv." + p_st_opponent._lv;
		_label_rank.text = p_st_opponent._rank.ToString();
	}

	/// <summary>
	/// A disabled slot's fight button does not take clicks.
	/// </summary>
	public void set_enable_state(e_enable_state p_enable_state)
	{
		_enable_state = p_enable_state;
		_button_fight.isEnabled = e_enable_state.enabled == p_enable_state;
	}

	public void release_resource()
	{
		set_data_none();
		Destroy(gameObject);
	}
}
