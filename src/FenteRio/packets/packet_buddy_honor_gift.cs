/*
 * Sends the friend's account id as target_acc_id. The server's reply is read into _response only
 * when it carries no err object; an error is kept for get_error instead.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_honor_gift: Sends a friend honour points.
	/// </summary>
	public class packet_buddy_honor_gift : packet
	{
		public class request
		{
			public string _target_acc_id = string.Empty;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_buddy_honor_gift() : base("/on_buddy_honor_gift")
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
