using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// An avatar the player owns.
	/// </summary>
	public class st_avatar : IPacket
	{
		public ulong _id;
		public uint _index;
		public uint _lv;
		public ulong _exp;
		public uint _enchant_step;

		public void read(Dictionary<string, object> p_dic)
		{
			_id = (ulong)json_dic_parse.parse_int64("id", p_dic);
			_index = json_dic_parse.parse_uint("index", p_dic);
			_lv = json_dic_parse.parse_uint("lv", p_dic);
			_exp = (ulong)json_dic_parse.parse_int64("exp", p_dic);
			_enchant_step = json_dic_parse.parse_uint("enchant_step", p_dic);
		}
	}
}
