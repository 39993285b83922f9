using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The player's arena record: wins, entries left and when the next entry opens.
	/// </summary>
	public class st_pvp2_info : IPacket
	{
		public uint _win_cnt;
		public uint _remain_cnt;
		public DateTime _next_play_tm;

		public void read(Dictionary<string, object> p_dic)
		{
			_win_cnt = json_dic_parse.parse_uint("win_cnt", p_dic);
			_remain_cnt = json_dic_parse.parse_uint("remain_cnt", p_dic);
			_next_play_tm = json_dic_parse.parse_date("next_play", p_dic);
		}
	}
}
