/*
 * Requests the enemies left in one hidden dungeon, picked by _hd_idx; the response class declares
 * no fields of its own and does not override read.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_hd_enemies_info: The enemies left in a hidden dungeon.
	/// </summary>
	public class packet_hidden_dungeon_enemies_info : packet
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

		public packet_hidden_dungeon_enemies_info() : base("/on_hd_enemies_info")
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
