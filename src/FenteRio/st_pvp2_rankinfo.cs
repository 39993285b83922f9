/*
 * Reads one row of the arena ranking from a ranking list entry: the rank, the player's nickname
 * and points.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// One row of the arena ranking.
	/// </summary>
	public class st_pvp2_rankinfo : IPacket
	{
		public int _rank;
		public string _nick = string.Empty;
		public uint _point;

		public void read(Dictionary<string, object> p_dic)
		{
			_rank = json_dic_parse.parse_int("rank", p_dic);
			_nick = json_dic_parse.parse_str("nick", p_dic);
			_point = json_dic_parse.parse_uint("point", p_dic);
		}
	}
}
