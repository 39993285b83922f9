/*
 * Requests the friend list with no request fields, so write sends only acc_id and token.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_select: The player's friends.
	/// </summary>
	public class packet_buddy_select : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_buddy_select() : base("/on_buddy_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
