namespace FenteRio
{
	/// <summary>
	/// /on_attend: Checks the day's attendance.
	/// </summary>
	public class packet_attend : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_attend() : base("/on_attend")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
