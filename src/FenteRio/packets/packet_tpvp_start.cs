/*
 * Tells /on_tpvp_start which opponent, by account id, a team arena match is starting against. The
 * reply carries only the fields every response shares.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_tpvp_start: Starts a team arena match.
	/// </summary>
	public class packet_tpvp_start : packet
	{
		public class request
		{
			public string _opponent_acc_id = string.Empty;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_tpvp_start() : base("/on_tpvp_start")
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
