namespace FenteRio
{
	/// <summary>
	/// /on_invalid: A request the server has no handler for, to test the error path.
	/// </summary>
	public class packet_invalid : packet
	{
		public class request
		{
			public int _test_num;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_invalid() : base("/on_invalid")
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
