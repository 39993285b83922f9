/*
 * Requests the details of the hidden dungeon picked by _hd_idx; like the other hidden dungeon
 * packets here, its response class declares nothing and leaves read to packet_response.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_hd_get_detail: One hidden dungeon in detail.
	/// </summary>
	public class packet_hidden_dungeon_get_detail : packet
	{
		public class request
		{
			public uint _hd_idx;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_hidden_dungeon_get_detail() : base("/on_hd_get_detail")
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
