/*
 * Sends a stamina gift to the friend whose account id is set in the request; the reply adds no
 * fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_gift_battery: Sends a friend a stamina gift.
	/// </summary>
	public class packet_gift_battery : packet
	{
		public class request
		{
			/// <summary>
			/// Account id of the friend receiving the gift; starts as an empty string, not null.
			/// </summary>
			public string _target_acc_id = string.Empty;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_gift_battery() : base("/on_gift_battery")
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
