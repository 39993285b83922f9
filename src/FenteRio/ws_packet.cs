using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A chat socket message, one line of JSON: its pid, its text and, from the server, the
	/// sender's nickname.
	/// </summary>
	public class ws_packet
	{
		public enum PID
		{
			NORMAL_CHAT,
		}

		public PID _pid;
		public string _data = string.Empty;
		public string _nick = string.Empty;

		public string write()
		{
			Dictionary<string, object> _dic = new Dictionary<string, object>();
			_dic["pid"] = _pid.ToString();
			_dic["data"] = _data;
			return MiniJSON.Json.Serialize(_dic);
		}

		/// <summary>
		/// False for a line that is not a JSON object.
		/// </summary>
		public bool read(string p_text)
		{
			Dictionary<string, object> _dic = MiniJSON.Json.Deserialize(p_text) as Dictionary<string, object>;
			if (null == _dic)
			{
				return false;
			}
			_pid = json_dic_parse.parse_enum("pid", _dic, PID.NORMAL_CHAT);
			_data = json_dic_parse.parse_str("data", _dic);
			_nick = json_dic_parse.parse_str("nick", _dic);
			return true;
		}
	}
}
