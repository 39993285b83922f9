namespace FenteRio
{
	/// <summary>
	/// /on_crusader_matching: Matches the crusade's next opponent.
	/// </summary>
	public class packet_crusader_matching : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_crusader_matching() : base("/on_crusader_matching")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
