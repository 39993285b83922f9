using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_buddy_upsert_sns: Adds the player's SNS friends who play as friends.
	/// </summary>
	public class packet_buddy_upsert_sns : packet
	{
		public class request
		{
			public List<string> _sns_ids = new List<string>();
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_buddy_upsert_sns() : base("/on_buddy_upsert_sns")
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
