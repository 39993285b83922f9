using Lidgren.Network;

/// <summary>
/// A skill levelled: who, which character and skill, the new level.
/// </summary>
public class skill_log : game_log
{
	public int _user_id;
	public int _char_id;
	public int _skill_id;
	public int _level;

	public skill_log()
	{
		_type = e_game_log.e_skill;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_char_id = _im.ReadInt32();
		_skill_id = _im.ReadInt32();
		_level = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_char_id);
		_om.Write(_skill_id);
		_om.Write(_level);
	}
}
