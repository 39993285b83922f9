/*
 * The same exchange as the friend list under its own pid: no request fields are sent, and only the
 * reply's user object is read.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_select_refresh: The player's friends, refreshed.
	/// </summary>
	public class packet_buddy_select_refresh : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_buddy_select_refresh() : base("/on_buddy_select_refresh")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
