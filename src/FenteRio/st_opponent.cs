/*
 * Reads one arena opponent that the server matched: account id, nickname, level and rank.
 * st_matched_user_list builds its opponent list from these.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// An arena opponent the server matched.
	/// </summary>
	public class st_opponent : IPacket
	{
		public string _acc_id = string.Empty;
		public string _nick = string.Empty;
		public uint _lv;
		/// <summary>
		/// Signed, unlike _lv.
		/// </summary>
		public int _rank;

		public void read(Dictionary<string, object> p_dic)
		{
			_acc_id = json_dic_parse.parse_str("acc_id", p_dic);
			_nick = json_dic_parse.parse_str("nick", p_dic);
			_lv = json_dic_parse.parse_uint("lv", p_dic);
			_rank = json_dic_parse.parse_int("rank", p_dic);
		}
	}
}
