using Lidgren.Network;

/// <summary>
/// A purchase in the shop: who bought which item, how many, at what price.
/// </summary>
public class shop_log : game_log
{
	public int _user_id;
	public int _item_id;
	public int _count;
	public int _price;

	public shop_log()
	{
		_type = e_game_log.e_shop;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_item_id = _im.ReadInt32();
		_count = _im.ReadInt32();
		_price = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_item_id);
		_om.Write(_count);
		_om.Write(_price);
	}
}
