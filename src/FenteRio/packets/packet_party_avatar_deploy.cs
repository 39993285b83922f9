/*
 * Puts the avatar named by _avatar_id into slot _slot of team _team; the reply adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_party_avatar_deploy: Puts an avatar into a team slot.
	/// </summary>
	public class packet_party_avatar_deploy : packet
	{
		public class request
		{
			public uint _team;
			public uint _slot;
			/// <summary>
			/// Unsigned 64-bit id, unlike the 32-bit team and slot numbers.
			/// </summary>
			public ulong _avatar_id;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_party_avatar_deploy() : base("/on_party_avatar_deploy")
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
