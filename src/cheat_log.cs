using Lidgren.Network;

/// <summary>
/// A cheat found: who, what kind, the value seen.
/// </summary>
public class cheat_log : game_log
{
	public int _user_id;
	public int _cheat_type;
	public int _value;

	public cheat_log()
	{
		_type = e_game_log.e_cheat;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_cheat_type = _im.ReadInt32();
		_value = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_cheat_type);
		_om.Write(_value);
	}
}
