/*
 * Ends an arena match against the account in _opponent_acc_id and reports its outcome in _result;
 * the reply adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_pvp2_end: Ends an arena match with its result.
	/// </summary>
	public class packet_pvp2_end : packet
	{
		public class request
		{
			/// <summary>
			/// Starts as an empty string rather than null.
			/// </summary>
			public string _opponent_acc_id = string.Empty;
			public e_pvp_result _result;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_pvp2_end() : base("/on_pvp2_end")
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
