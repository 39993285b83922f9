using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_login: Signs the account in. A new account sends the nickname it registers with; the reply
	/// gives the account's token and the login result.
	/// </summary>
	public class packet_login : packet
	{
		public class request
		{
			public string _nick = string.Empty;
			public string _device_id = string.Empty;
		}

		public class response : packet_response
		{
			public string _acc_id = string.Empty;
			public string _token = string.Empty;
			public e_login_result _result;
			public string _nick = string.Empty;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_acc_id = json_dic_parse.parse_str("acc_id", p_dic);
				_token = json_dic_parse.parse_str("token", p_dic);
				_result = json_dic_parse.parse_enum("result", p_dic, default(e_login_result));
				_nick = json_dic_parse.parse_str("nick", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_login() : base("/on_login")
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
