/*
 * Sends the friend's account id as target_acc_id, beside the player's own acc_id and token. The
 * response class reads only the reply's user object.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_delete: Removes a friend.
	/// </summary>
	public class packet_buddy_delete : packet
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

		public packet_buddy_delete() : base("/on_buddy_delete")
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
