using Lidgren.Network;

/// <summary>
/// The experience bonus event: experience is multiplied by _exp_rate percent.
/// </summary>
public class multi_exp_event : game_event
{
	public int _exp_rate;

	public multi_exp_event()
	{
		_type = e_game_event.e_multi_exp_event;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_exp_rate = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_exp_rate);
	}
}
