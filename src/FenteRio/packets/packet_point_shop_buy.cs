/*
 * Buys the point shop goods named by _pointshop_id and reads the bought product back from the
 * reply's product key.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_point_shop_buy: Buys point shop goods.
	/// </summary>
	public class packet_point_shop_buy : packet
	{
		public class request
		{
			public long _pointshop_id;
		}

		public class response : packet_response
		{
			public st_product _st_product = new st_product();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				// Reads into the existing st_product instead of replacing it, unlike the list
				// fields that parse_list reassigns.
				_st_product.read(json_dic_parse.parse_dic("product", p_dic));
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_point_shop_buy() : base("/on_point_shop_buy")
		{
		}

		protected override object get_request()
		{
			return _request;
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
