/// <summary>
/// Which screen the player is on, kept on the blackboard: the battle (siege), the collection, the
/// avatar information, or the lobby.
/// </summary>
public class ui_panel_info
{
	public enum e_type
	{
		_lobby,
		_siege,
		_collection,
		_avatar_information,
	}

	public e_type _e_type = e_type._lobby;
}
