namespace FenteRio
{
	/// <summary>
	/// /on_rvr_refresh: Refreshes the guild war.
	/// </summary>
	public class packet_rvr_refresh : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_rvr_refresh() : base("/on_rvr_refresh")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
