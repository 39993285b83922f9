/*
 * Names the avatar and which of its sockets to enchant, sent as avatar_id and sock_idx. The
 * response reads nothing beyond the user object that packet_response reads.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_avatar_sock_enchant: Enchants an avatar's socket.
	/// </summary>
	public class packet_avatar_sock_enchant : packet
	{
		public class request
		{
			public ulong _avatar_id;
			public uint _sock_idx;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_avatar_sock_enchant() : base("/on_avatar_sock_enchant")
		{
		}

		protected override object get_request()
		{
			return _request;
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
