/*
 * Requests the list of hidden dungeons found; it declares no request class and does not override
 * get_request.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_hd_get_list: The hidden dungeons found.
	/// </summary>
	public class packet_hidden_dungeon_get_list : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_hidden_dungeon_get_list() : base("/on_hd_get_list")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
