namespace FenteRio
{
	/// <summary>
	/// /on_shop_act: Buys a shop product (at its special price when asked).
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
