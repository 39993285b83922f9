/*
 * Asks for the player's attendance with no request fields, so write sends only acc_id and token;
 * the reply's user object is read into _response.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_attend_info_select: The player's attendance.
	/// </summary>
	public class packet_attend_info_select : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_attend_info_select() : base("/on_attend_info_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
