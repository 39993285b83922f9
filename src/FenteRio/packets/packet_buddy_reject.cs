/*
 * Sends, as target_acc_id, the account id of the player whose request is refused. An err object in
 * the reply is kept for get_error instead of any user data.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_reject: Refuses a friend request.
	/// </summary>
	public class packet_buddy_reject : packet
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

		public packet_buddy_reject() : base("/on_buddy_reject")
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
