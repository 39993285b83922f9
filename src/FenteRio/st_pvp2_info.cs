using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The player's arena record: wins and losses, entries left, when the next entry opens and
	/// when the reward can be claimed (unset while there is none).
	/// </summary>
	public class st_pvp2_info : IPacket
	{
		public uint _win_cnt;
		public uint _lose_cnt;
		public uint _remain_cnt;
		public DateTime _next_play_tm;
		public DateTime _reward_tm;

		public void read(Dictionary<string, object> p_dic)
		{
			_win_cnt = json_dic_parse.parse_uint("win_cnt", p_dic);
			_lose_cnt = json_dic_parse.parse_uint("lose_cnt", p_dic);
			_reward_tm = json_dic_parse.parse_date("reward", p_dic);
			_remain_cnt = json_dic_parse.parse_uint("remain_cnt", p_dic);
			_next_play_tm = json_dic_parse.parse_date("next_play", p_dic);
		}
	}
}
