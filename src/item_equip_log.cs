using Lidgren.Network;

/// <summary>
/// An item equipped: who, which item, on which character.
/// </summary>
public class item_equip_log : game_log
{
	public int _user_id;
	public int _item_id;
	public int _char_id;

	public item_equip_log()
	{
		_type = e_game_log.e_item_equip;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_item_id = _im.ReadInt32();
		_char_id = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_item_id);
		_om.Write(_char_id);
	}
}
