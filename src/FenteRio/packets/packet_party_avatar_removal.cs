/*
 * Takes the avatar out of the slot given by _team and _slot; no avatar id is sent, so the slot
 * alone picks the avatar removed.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_party_avatar_removal: Takes an avatar out of a team slot.
	/// </summary>
	public class packet_party_avatar_removal : packet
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

		public packet_party_avatar_removal() : base("/on_party_avatar_removal")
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
