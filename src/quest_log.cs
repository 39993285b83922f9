using Lidgren.Network;

/// <summary>
/// A quest step done: who, which quest, which step.
/// </summary>
public class quest_log : game_log
{
	public int _user_id;
	public int _quest_id;
	public int _step;

	public quest_log()
	{
		_type = e_game_log.e_quest;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_quest_id = _im.ReadInt32();
		_step = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_quest_id);
		_om.Write(_step);
	}
}
