using Lidgren.Network;

/// <summary>
/// An item used up: who, which item, how many.
/// </summary>
public class item_consume_log : game_log
{
	public int _user_id;
	public int _item_id;
	public int _count;

	public item_consume_log()
	{
		_type = e_game_log.e_item_consume;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_item_id = _im.ReadInt32();
		_count = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_item_id);
		_om.Write(_count);
	}
}
