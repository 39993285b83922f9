/*
 * Sends the chosen avatar as avatar_id. write adds acc_id and token first, so a request field
 * whose name, once its underscore is trimmed, matches either key would overwrite it.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_delegate_avatar_change: Makes an avatar the player's representative.
	/// </summary>
	public class packet_delegate_avatar_change : packet
	{
		public class request
		{
			public ulong _avatar_id;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_delegate_avatar_change() : base("/on_delegate_avatar_change")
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
