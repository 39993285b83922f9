using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_dev_cmd: A developer command; its reply may wrap the reply of another pid, rebuilt and
	/// routed as that pid's.
	/// </summary>
	public class packet_dev_cmd : packet
	{
		public class request
		{
			public string _cmd = string.Empty;
		}

		public class response : packet_response
		{
			public string _route_pid = string.Empty;
			public string _resp_text = string.Empty;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_route_pid = json_dic_parse.parse_str("route_pid", p_dic);
				_resp_text = json_dic_parse.parse_str("resp_text", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_dev_cmd() : base("/on_dev_cmd")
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
