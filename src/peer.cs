/*
 * Holds one peer's Lidgren connection, the endpoint it connected from, a character id and two
 * state records.
 */
using Lidgren.Network;
using System.Net;
using System.IO.Compression;
using System.Security;

public class peer
{
	public NetConnection		_to_peer_connection;
	public IPEndPoint			_peer_connecting_ep;	
	public int					_char_id;
	public st_pc				_st_pc;
	public st_peer				_st_peer;
}
