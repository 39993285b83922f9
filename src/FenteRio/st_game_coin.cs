using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A game coin (stamina and the like) as a reply sends it: its count, cap, charge interval and the
	/// time of its next charge.
	/// </summary>
	public class st_game_coin : IPacket
	{
		public string _type = string.Empty;
		public string _count = string.Empty;
		public uint _max;
		public uint _charge_sec;
		public DateTime _next_charge_time;

		public void read(Dictionary<string, object> p_dic)
		{
			_type = json_dic_parse.parse_str("type", p_dic);
			_count = json_dic_parse.parse_str("count", p_dic);
			_max = json_dic_parse.parse_uint("max", p_dic);
			_charge_sec = json_dic_parse.parse_uint("charge_sec", p_dic);
			_next_charge_time = json_dic_parse.parse_date("next_charge", p_dic);
		}
	}
}
