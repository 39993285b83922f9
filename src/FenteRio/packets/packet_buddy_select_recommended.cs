/*
 * Requests the recommended players, sending nothing but acc_id and token. The response reads only
 * the reply's user object.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_select_recommended: Players recommended as friends.
	/// </summary>
	public class packet_buddy_select_recommended : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_buddy_select_recommended() : base("/on_buddy_select_recommended")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
