/// <summary>
/// Which screen the player is on, kept on the blackboard: the battle (siege), the collection, the
/// avatar information, the lobby, or a hidden dungeon.
/// </summary>
public class ui_panel_info
{
	public enum e_type
	{
		_lobby,
		_siege,
		_collection,
		_avatar_information,
		_hidden,
	}

	public e_type _e_type = e_type._lobby;

	// The hidden dungeon's boss HP, handed to its force_max_hp.
	public int _value;
	public int _value_1;
}
