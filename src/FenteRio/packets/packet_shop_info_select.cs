/*
 * Requests the shop catalogue from /on_shop_info_select and reads the reply in one pass. The
 * shop_basis object goes to shop_basis_info.read, which rebuilds its dictionaries. Each entry of
 * the special and event purchase arrays becomes its own struct in a list.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_shop_info_select: The shop catalogue and the player's special and event purchases.
	/// </summary>
	public class packet_shop_info_select : packet
	{
		public class response : packet_response
		{
			public shop_basis_info _shop_basis_info = new shop_basis_info();
			public List<st_special_purchase> _special_purchase_list = new List<st_special_purchase>();
			public List<st_event_purchase> _event_purchase_list = new List<st_event_purchase>();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_shop_basis_info.read(json_dic_parse.parse_dic("shop_basis", p_dic));
				// A missing special_purchases array becomes an empty list, so the loop just skips.
				// Each entry must be a JSON object, because the cast throws on anything else.
				foreach (object _o in json_dic_parse.parse_list("special_purchases", p_dic) ?? new List<object>())
				{
					st_special_purchase _st_special_purchase = new st_special_purchase();
					_st_special_purchase.read((Dictionary<string, object>)_o);
					// Entries are added without clearing the list first, so each read appends to
					// whatever the list already holds.
					_special_purchase_list.Add(_st_special_purchase);
				}
				// Follows the same rules as the special purchases: a missing array is skipped, and
				// each entry must be an object.
				foreach (object _o in json_dic_parse.parse_list("event_purchases", p_dic) ?? new List<object>())
				{
					st_event_purchase _st_event_purchase = new st_event_purchase();
					_st_event_purchase.read((Dictionary<string, object>)_o);
					_event_purchase_list.Add(_st_event_purchase);
				}
			}
		}

		public response _response = new response();

		public packet_shop_info_select() : base("/on_shop_info_select")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
