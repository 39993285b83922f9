/*
 * Sets the team used in a mode, such as arena or team arena, from the mode in _mode and the avatar
 * ids in _avatar_ids.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_mode_party_deploy: Sets the team of a mode (arena, team arena).
	/// </summary>
	public class packet_mode_party_deploy : packet
	{
		public class request
		{
			public e_mode_party_type _mode;
			/// <summary>
			/// Starts as an empty list rather than null.
			/// </summary>
			public List<ulong> _avatar_ids = new List<ulong>();
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_mode_party_deploy() : base("/on_mode_party_deploy")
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
