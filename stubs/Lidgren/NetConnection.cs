// Stand-in for Lidgren.Network's NetConnection (a connection to a remote peer); the game only
// holds one (peer._to_peer_connection), so it holds the remote end it is given.
using System.Net;

namespace Lidgren.Network
{
	public class NetConnection
	{
		public IPEndPoint RemoteEndPoint;

		public NetConnection(IPEndPoint p_remote)
		{
			RemoteEndPoint = p_remote;
		}
	}
}
