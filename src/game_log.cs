using Lidgren.Network;

/// <summary>
/// A game log record on the wire: its marker byte (e_game_log), then its own fields. The creators
/// only peek the marker, so read reads it again before the fields; write writes the same order.
/// </summary>
public class game_log
{
	public e_game_log _type = e_game_log.e_invalid;

	public virtual void read(NetIncomingMessage _im)
	{
		_type = (e_game_log)_im.ReadByte();
	}

	public virtual void write(NetOutgoingMessage _om)
	{
		_om.Write((byte)_type);
	}
}
