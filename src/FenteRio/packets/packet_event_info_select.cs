namespace FenteRio
{
	/// <summary>
	/// /on_event_info_select: The open events.
	/// </summary>
	public class packet_event_info_select : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_event_info_select() : base("/on_event_info_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
