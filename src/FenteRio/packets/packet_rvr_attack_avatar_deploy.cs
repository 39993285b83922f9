/*
 * Posts the avatar ids chosen for the guild war attack team to /on_rvr_attack_avatar_deploy. The
 * reply has no fields of its own, so only the shared response fields are read.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_rvr_attack_avatar_deploy: Sets the guild war attack team.
	/// </summary>
	public class packet_rvr_attack_avatar_deploy : packet
	{
		public class request
		{
			/// <summary>
			/// Starts empty and keeps avatar ids in the order callers add them.
			/// </summary>
			public List<ulong> _avatar_ids = new List<ulong>();
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_rvr_attack_avatar_deploy() : base("/on_rvr_attack_avatar_deploy")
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
