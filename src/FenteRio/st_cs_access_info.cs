using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// Where the chat server of a channel is: host, port and the channel name.
	/// </summary>
	public class st_cs_access_info : IPacket
	{
		public string _host = string.Empty;
		public int _port;
		public string _name = string.Empty;

		public void read(Dictionary<string, object> p_dic)
		{
			_host = json_dic_parse.parse_str("host", p_dic);
			_port = json_dic_parse.parse_int("port", p_dic);
			_name = json_dic_parse.parse_str("name", p_dic);
		}
	}
}
