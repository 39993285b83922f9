using Lidgren.Network;

/// <summary>
/// A character levelled up: who, which character, the new level.
/// </summary>
public class level_up_log : game_log
{
	public int _user_id;
	public int _char_id;
	public int _level;

	public level_up_log()
	{
		_type = e_game_log.e_level_up;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_char_id = _im.ReadInt32();
		_level = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_char_id);
		_om.Write(_level);
	}
}
