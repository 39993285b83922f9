namespace FenteRio
{
	/// <summary>
	/// /on_pvp_refresh: Refreshes the old arena's opponents.
	/// </summary>
	public class packet_pvp_refresh : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_pvp_refresh() : base("/on_pvp_refresh")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
