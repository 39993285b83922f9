namespace FenteRio
{
	/// <summary>
	/// /on_rvr_matching: Matches a guild war opponent.
	/// </summary>
	public class packet_rvr_matching : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_rvr_matching() : base("/on_rvr_matching")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
