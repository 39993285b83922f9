using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_point_shop_pd_list: The point shop's goods of a type (a paid refresh asks for new ones) and
	/// the time of the next refresh.
	/// </summary>
	public class packet_point_shop_pd_list : packet
	{
		public class request
		{
			public string _type = string.Empty;
			public bool _b_refresh;
		}

		public class response : packet_response
		{
			public List<st_product> _st_product_list = new List<st_product>();
			public DateTime _next_refresh_time;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				foreach (object _o in json_dic_parse.parse_list("products", p_dic) ?? new List<object>())
				{
					st_product _st_product = new st_product();
					_st_product.read((Dictionary<string, object>)_o);
					_st_product_list.Add(_st_product);
				}
				_next_refresh_time = json_dic_parse.parse_date("next_refresh", p_dic);
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_point_shop_pd_list() : base("/on_point_shop_pd_list")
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
