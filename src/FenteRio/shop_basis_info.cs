/*
 * Holds the shop catalogue read from a shop_basis object. read clears all four dictionaries and
 * files every product by info_id in _dic_info_shop. A product in the GACHA or ITEM category is
 * also filed in that category's dictionary. Point products are then filed by id. The lookups
 * return null for an unknown id, and _b_load_succeed becomes true once a read completes without
 * throwing.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The shop catalogue the server sends: every product by id, the gacha products and the item
	/// products apart, the point shop's products, and the time the special-purchase days are
	/// counted from.
	/// </summary>
	public class shop_basis_info
	{
		/// <summary>
		/// Never reset to false, so after one successful read it stays true.
		/// </summary>
		public bool _b_load_succeed;
		public uint _special_purchase_begin_unxs;
		public Dictionary<uint, info_shop> _dic_info_shop = new Dictionary<uint, info_shop>();
		public Dictionary<uint, info_shop> _dic_item_gacha_shop = new Dictionary<uint, info_shop>();
		public Dictionary<uint, info_shop> _dic_item_shop = new Dictionary<uint, info_shop>();
		public Dictionary<long, info_point_shop> _dic_point_shop = new Dictionary<long, info_point_shop>();

		public void read(Dictionary<string, object> p_dic)
		{
			// Clearing first means a second read replaces the catalogue instead of merging into
			// it.
			_dic_info_shop.Clear();
			_dic_item_gacha_shop.Clear();
			_dic_item_shop.Clear();
			_dic_point_shop.Clear();
			_special_purchase_begin_unxs = json_dic_parse.parse_uint("special_begin", p_dic);
			// A missing products array skips product filing but still reads point products.
			List<object> _list = json_dic_parse.parse_list("products", p_dic);
			if (null != _list)
			{
				foreach (object _o in _list)
				{
					info_shop _info = new info_shop();
					_info.read((Dictionary<string, object>)_o);
					// Assigning by index rather than Add lets a duplicate info_id overwrite the
					// earlier product instead of throwing.
					_dic_info_shop[_info.info_id] = _info;
					// The comparison is exact and case-sensitive. A product of any other category
					// lives only in _dic_info_shop.
					if ("GACHA" == _info.info_category)
					{
						_dic_item_gacha_shop[_info.info_id] = _info;
					}
					else if ("ITEM" == _info.info_category)
					{
						_dic_item_shop[_info.info_id] = _info;
					}
				}
			}
			// A missing point_products array is treated as empty. Point products are keyed by a
			// long id, unlike the uint ids of products.
			foreach (object _o in json_dic_parse.parse_list("point_products", p_dic) ?? new List<object>())
			{
				info_point_shop _info = new info_point_shop();
				_info.read((Dictionary<string, object>)_o);
				_dic_point_shop[_info.info_id] = _info;
			}
			_b_load_succeed = true;
		}

		public info_shop get_shop_info(uint p_info_id)
		{
			info_shop _info = null;
			_dic_info_shop.TryGetValue(p_info_id, out _info);
			return _info;
		}

		public info_point_shop get_point_shop_info(long p_info_id)
		{
			info_point_shop _info = null;
			_dic_point_shop.TryGetValue(p_info_id, out _info);
			return _info;
		}
	}
}
