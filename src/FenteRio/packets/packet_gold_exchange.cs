/*
 * Asks the server to exchange the request's cash amount for coin; the reply adds no fields of its
 * own.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_gold_exchange: Exchanges cash for coin.
	/// </summary>
	public class packet_gold_exchange : packet
	{
		public class request
		{
			/// <summary>
			/// Amount of cash to spend, unsigned.
			/// </summary>
			public uint _cash;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_gold_exchange() : base("/on_gold_exchange")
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
