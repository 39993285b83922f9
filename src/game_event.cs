using Lidgren.Network;

/// <summary>
/// A game event on the wire: its marker byte (e_game_event), then whether it is on. A plain
/// game_event is one that only switches content on or off (the wave content block).
/// </summary>
public class game_event
{
	public e_game_event _type;
	public bool _b_active;

	public virtual void read(NetIncomingMessage _im)
	{
		_type = (e_game_event)_im.ReadByte();
		_b_active = _im.ReadBoolean();
	}

	public virtual void write(NetOutgoingMessage _om)
	{
		_om.Write((byte)_type);
		_om.Write(_b_active);
	}
}
