using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The player's record of one event: the tries made today and when the cooldown after the last
	/// one ends (unix seconds).
	/// </summary>
	public class st_event : IPacket
	{
		public uint _info_id;
		public uint _cnt;
		uint _cool_end_unxs;

		public void read(Dictionary<string, object> p_dic)
		{
			_info_id = json_dic_parse.parse_uint("info_id", p_dic);
			_cnt = json_dic_parse.parse_uint("cnt", p_dic);
			_cool_end_unxs = json_dic_parse.parse_uint("cool_end", p_dic);
		}

		public uint get_cool_end_unxs()
		{
			return _cool_end_unxs;
		}
	}
}
