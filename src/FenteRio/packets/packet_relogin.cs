/*
 * Sends a device id to /on_relogin and reads the renewed token from the reply. The two overrides
 * give the base packet the request object to send and the response object to fill.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_relogin: Renews an expired session's token.
	/// </summary>
	public class packet_relogin : packet
	{
		public class request
		{
			public string _device_id = string.Empty;
		}

		public class response : packet_response
		{
			public string _token = string.Empty;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// base.read runs first, so the fields that every reply shares are filled before
				// the token is read.
				_token = json_dic_parse.parse_str("token", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_relogin() : base("/on_relogin")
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
