using Lidgren.Network;

/// <summary>
/// A cash item bought: who, which item, how many, the cash paid.
/// </summary>
public class cash_item_log : game_log
{
	public int _user_id;
	public int _item_id;
	public int _count;
	public int _cash;

	public cash_item_log()
	{
		_type = e_game_log.e_cash_item;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_item_id = _im.ReadInt32();
		_count = _im.ReadInt32();
		_cash = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_item_id);
		_om.Write(_count);
		_om.Write(_cash);
	}
}
