/*
 * Sends the invited player's account id as target_acc_id. write adds the sender's own acc_id and
 * token to every request, so they need no fields here.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_invite: Asks a player to be a friend.
	/// </summary>
	public class packet_buddy_invite : packet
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

		public packet_buddy_invite() : base("/on_buddy_invite")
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
