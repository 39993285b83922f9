/*
 * Asks the server to mix the items listed in _item_ids into a new item; the reply adds no fields.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_item_mix: Mixes items into a new one.
	/// </summary>
	public class packet_item_mix : packet
	{
		public class request
		{
			/// <summary>
			/// Starts as an empty list, so it is never null before ids are added.
			/// </summary>
			public List<ulong> _item_ids = new List<ulong>();
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_item_mix() : base("/on_item_mix")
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
