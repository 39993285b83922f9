namespace FenteRio
{
	/// <summary>
	/// /on_logout: Ends the account's session.
	/// </summary>
	public class packet_logout : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_logout() : base("/on_logout")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
