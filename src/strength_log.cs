using Lidgren.Network;

/// <summary>
/// An item strengthened: who, which item, the level it reached, the cost.
/// </summary>
public class strength_log : game_log
{
	public int _user_id;
	public int _item_id;
	public int _level;
	public int _cost;

	public strength_log()
	{
		_type = e_game_log.e_strength;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_item_id = _im.ReadInt32();
		_level = _im.ReadInt32();
		_cost = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_item_id);
		_om.Write(_level);
		_om.Write(_cost);
	}
}
