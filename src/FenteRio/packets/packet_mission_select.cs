/*
 * Requests the player's missions; there is no request class and the response class declares no
 * fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_mission_select: The player's missions.
	/// </summary>
	public class packet_mission_select : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_mission_select() : base("/on_mission_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
