using Lidgren.Network;

/// <summary>
/// A dungeon played: who, which dungeon, how long in seconds.
/// </summary>
public class dungeon_log : game_log
{
	public int _user_id;
	public int _dungeon_id;
	public int _play_sec;

	public dungeon_log()
	{
		_type = e_game_log.e_dungeon;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_dungeon_id = _im.ReadInt32();
		_play_sec = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_dungeon_id);
		_om.Write(_play_sec);
	}
}
