using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A player record of an account on a game server.
	/// </summary>
	public class st_player
	{
		public string _acc_id = string.Empty;
		public string _nick = string.Empty;
		public int _lv;
		public long _last_time;
		public st_event_info _event_info = new st_event_info();

		public void read(Dictionary<string, object> p_dic)
		{
			_acc_id = json_dic_parse.parse_str("acc_id", p_dic);
			_nick = json_dic_parse.parse_str("nick", p_dic);
			_lv = json_dic_parse.parse_int("lv", p_dic);
			_last_time = json_dic_parse.parse_int64("last_time", p_dic);
			_event_info.read(p_dic);
		}
	}
}
