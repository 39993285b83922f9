using Lidgren.Network;

/// <summary>
/// A stamina change: who, by how much, what is left.
/// </summary>
public class stamina_log : game_log
{
	public int _user_id;
	public int _change;
	public int _stamina;

	public stamina_log()
	{
		_type = e_game_log.e_stamina;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_change = _im.ReadInt32();
		_stamina = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_change);
		_om.Write(_stamina);
	}
}
