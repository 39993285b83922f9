using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// An avatar the player owns: its table row, exp, enchant step and what it wears.
	/// </summary>
	public class st_avatar : IPacket
	{
		public ulong _id;
		public int _index;
		public uint _lv;
		public int _exp;
		public int _enchant_step;
		public st_equips _st_equips = new st_equips();
		public info_avatar _info_avatar;

		public void read(Dictionary<string, object> p_dic)
		{
			_id = (ulong)json_dic_parse.parse_int64("id", p_dic);
			_index = json_dic_parse.parse_int("index", p_dic);
			_lv = json_dic_parse.parse_uint("lv", p_dic);
			_exp = json_dic_parse.parse_int("exp", p_dic);
			_enchant_step = json_dic_parse.parse_int("enchant_step", p_dic);
			_st_equips.read(json_dic_parse.parse_dic("equips", p_dic));
			_info_avatar = table_avatar.singleton.find_avatar(_index);
		}
	}
}
