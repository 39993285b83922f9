/*
 * The ccu log on the wire: the base log fields first, then the server id and the user count as two
 * Int32s; read and write keep this same order.
 */
using Lidgren.Network;

/// <summary>
/// The concurrent users of a server.
/// </summary>
public class ccu_log : game_log
{
	public int _server_id;
	public int _ccu;

	public ccu_log()
	{
		_type = e_game_log.e_ccu;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_server_id = _im.ReadInt32();
		_ccu = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_server_id);
		_om.Write(_ccu);
	}
}
