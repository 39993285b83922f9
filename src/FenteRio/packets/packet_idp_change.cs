/*
 * Asks the server to link the account to another sign-in provider, sent as the provider name and
 * the account's id with that provider.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_idp_change: Links the account to another sign-in provider.
	/// </summary>
	public class packet_idp_change : packet
	{
		public class request
		{
			/// <summary>
			/// Both strings start empty, not null.
			/// </summary>
			public string _idp = string.Empty;
			public string _idp_id = string.Empty;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_idp_change() : base("/on_idp_change")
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
