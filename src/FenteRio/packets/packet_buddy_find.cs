/*
 * Sends the searched nickname as nick. The response class reads nothing but the user object, so
 * any other field of the reply is left unread.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_find: Finds a player by nickname.
	/// </summary>
	public class packet_buddy_find : packet
	{
		public class request
		{
			public string _nick = string.Empty;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_buddy_find() : base("/on_buddy_find")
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
