/*
 * Asks the server to evolve the item whose id is set in _item_id; the response class declares no
 * fields and relies on packet_response's read.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_item_evolution: Evolves an item.
	/// </summary>
	public class packet_item_evolution : packet
	{
		public class request
		{
			public ulong _item_id;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_item_evolution() : base("/on_item_evolution")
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
