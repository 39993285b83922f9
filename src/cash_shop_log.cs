using Lidgren.Network;

/// <summary>
/// A purchase in the cash shop: who, which product, the price.
/// </summary>
public class cash_shop_log : game_log
{
	public int _user_id;
	public int _product_id;
	public int _price;

	public cash_shop_log()
	{
		_type = e_game_log.e_cash_shop;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_product_id = _im.ReadInt32();
		_price = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_product_id);
		_om.Write(_price);
	}
}
