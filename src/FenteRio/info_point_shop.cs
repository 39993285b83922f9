using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// A product of the point shop's catalogue: the item it sells (by item id) and its price.
	/// </summary>
	public class info_point_shop
	{
		public long info_id;
		public long info_product_id;
		public string info_cost_type = string.Empty;
		public long info_cost;

		public void read(Dictionary<string, object> p_dic)
		{
			info_id = json_dic_parse.parse_int64("id", p_dic);
			info_product_id = json_dic_parse.parse_int64("product_id", p_dic);
			info_cost_type = json_dic_parse.parse_str("cost_type", p_dic);
			info_cost = json_dic_parse.parse_int64("cost", p_dic);
		}
	}
}
