/*
 * Makes the avatar in slot _slot of team _team the leader; the request names a slot, not an avatar
 * id, and the reply adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_party_leader_select: Makes a team slot the leader.
	/// </summary>
	public class packet_party_leader_select : packet
	{
		public class request
		{
			public uint _team;
			public uint _slot;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_party_leader_select() : base("/on_party_leader_select")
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
