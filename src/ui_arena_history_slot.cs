using UnityEngine;

/// <summary>
/// One row of the arena history: the opponent and the result of a PvP or team PvP match.
/// </summary>
public class ui_arena_history_slot : MonoBehaviour
{
	public class slot_data
	{
		public e_game_content_type _game_content_type;
		public FenteRio.st_pvp2_history _pvp2_history;
		public FenteRio.st_tpvp_history _tpvp_history;
	}

	public UILabel _label_name;
	public UILabel _label_result;

	/// <summary>
	/// The list hands each row's data here by name (the slot container's set-data function).
	/// </summary>
	public void set_data__by_object(object p_data)
	{
		slot_data _data = (slot_data)p_data;
		string _nick = string.Empty;
		FenteRio.e_pvp_result _result = default(FenteRio.e_pvp_result);
		if (e_game_content_type.tpvp == _data._game_content_type)
		{
			_nick = _data._tpvp_history._nick;
			_result = _data._tpvp_history._result;
		}
		else
		{
			_nick = _data._pvp2_history._nick;
			_result = _data._pvp2_history._result;
		}
		_label_name.text = util_opponent.get_opponent_name(_nick);
		_label_result.text = FenteRio.e_pvp_result.e_win == _result ? get_coding_string.common.win()
			: FenteRio.e_pvp_result.e_lose == _result ? get_coding_string.common.lose() : _result.ToString();
	}
}
