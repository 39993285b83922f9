namespace FenteRio
{
	/// <summary>
	/// /on_select_random_helper: A random helper for the next quest.
	/// </summary>
	public class packet_select_random_helper : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_select_random_helper() : base("/on_select_random_helper")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
