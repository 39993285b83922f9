using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_shop_act: Buys a shop product (at its special price when asked); a special purchase comes
	/// back with its new count and time.
	/// </summary>
	public class packet_shop_act : packet
	{
		public class request
		{
			public bool _b_special;
			public int _shop_idx;
		}

		public class response : packet_response
		{
			public st_special_purchase _st_special_purchase;

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				Dictionary<string, object> _dic = json_dic_parse.parse_dic("special_purchase", p_dic);
				if (null != _dic)
				{
					_st_special_purchase = new st_special_purchase();
					_st_special_purchase.read(_dic);
				}
			}
		}

		public request _request = new request();
		public response _response = new response();

		public packet_shop_act() : base("/on_shop_act")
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
