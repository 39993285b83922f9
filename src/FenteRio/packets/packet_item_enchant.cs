/*
 * Asks the server to enchant one item, by _item_id, using the items listed in _material_ids as
 * materials; the reply adds no fields.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_item_enchant: Enchants an item with materials.
	/// </summary>
	public class packet_item_enchant : packet
	{
		public class request
		{
			public ulong _item_id;
			/// <summary>
			/// Starts as an empty list that callers can add material ids to.
			/// </summary>
			public List<ulong> _material_ids = new List<ulong>();
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_item_enchant() : base("/on_item_enchant")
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
