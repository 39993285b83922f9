namespace FenteRio
{
	/// <summary>
	/// /on_pvp_matching: Matches an opponent in the old arena.
	/// </summary>
	public class packet_pvp_matching : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_pvp_matching() : base("/on_pvp_matching")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
