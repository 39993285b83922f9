using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A product of the shop catalogue: its category, price, and the special price with its daily
	/// count and delay (minutes, and in seconds) when it has one ("NONE" otherwise); whether it is on
	/// sale ("ON"/"OFF"), its name (a string-table key) and what it gives: the item id and count, or
	/// for a gacha its draw table.
	/// </summary>
	public class info_shop
	{
		public uint info_id;
		public string info_category = string.Empty;
		public string info_cost_type = string.Empty;
		public uint info_cost;
		public string info_special_cost_type = "NONE";
		public uint info_special_cost;
		public uint info_special_day_count;
		public uint info_special_delay;
		public uint info_special_delay_sec;
		public string info_open = "ON";
		public int info_name_id;
		public uint info_product_id;
		public uint info_count;

		public void read(Dictionary<string, object> p_dic)
		{
			info_id = json_dic_parse.parse_uint("id", p_dic);
			info_category = json_dic_parse.parse_str("category", p_dic);
			info_cost_type = json_dic_parse.parse_str("cost_type", p_dic);
			info_cost = json_dic_parse.parse_uint("cost", p_dic);
			info_special_cost_type = json_dic_parse.parse_str("special_cost_type", p_dic);
			info_special_cost = json_dic_parse.parse_uint("special_cost", p_dic);
			info_special_day_count = json_dic_parse.parse_uint("special_day_count", p_dic);
			info_special_delay = json_dic_parse.parse_uint("special_delay", p_dic);
			info_special_delay_sec = info_special_delay * 60;
			info_open = json_dic_parse.parse_str("open", p_dic);
			info_name_id = json_dic_parse.parse_int("name_id", p_dic);
			info_product_id = json_dic_parse.parse_uint("product_id", p_dic);
			info_count = json_dic_parse.parse_uint("count", p_dic);
		}
	}
}
