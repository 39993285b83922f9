/*
 * Requests the crusade state, sending only acc_id and token. No field of the reply except user is
 * read.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_crusader_info_select: The player's crusade.
	/// </summary>
	public class packet_crusader_info_select : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_crusader_info_select() : base("/on_crusader_info_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
