/*
 * Sends the stage reached, as stage. The field is a uint that starts at zero, so a packet sent
 * before it is set reports stage 0.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_crusader_update: Saves the crusade's progress.
	/// </summary>
	public class packet_crusader_update : packet
	{
		public class request
		{
			public uint _stage;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_crusader_update() : base("/on_crusader_update")
		{
		}

		protected override object get_request()
		{
			return _request;
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
