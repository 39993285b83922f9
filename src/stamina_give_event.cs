using Lidgren.Network;

/// <summary>
/// The event that gives each player _stamina stamina.
/// </summary>
public class stamina_give_event : game_event
{
	public int _stamina;

	public stamina_give_event()
	{
		_type = e_game_event.e_stamina_give_event;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_stamina = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_stamina);
	}
}
