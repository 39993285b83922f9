using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// What an avatar wears: its weapon, and the enchant materials (consumable ids, 0 for an empty
	/// slot) put into its current enchant step's slots.
	/// </summary>
	public class st_equips : IPacket
	{
		public st_item _weapon_st_item;
		public List<int> _enchant_item_list = new List<int>();

		public void read(Dictionary<string, object> p_dic)
		{
			Dictionary<string, object> _weapon = json_dic_parse.parse_dic("weapon", p_dic);
			_weapon_st_item = null;
			if (null != _weapon)
			{
				_weapon_st_item = new st_item();
				_weapon_st_item.read(_weapon);
			}
			_enchant_item_list.Clear();
			foreach (object _id in json_dic_parse.parse_list("enchant_items", p_dic) ?? new List<object>())
			{
				_enchant_item_list.Add(System.Convert.ToInt32(_id));
			}
		}
	}
}
