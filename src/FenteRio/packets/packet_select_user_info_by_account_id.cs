namespace FenteRio
{
	/// <summary>
	/// /on_select_user_info_by_account_id: The whole state of an account (the player's own at login).
	/// </summary>
	public class packet_select_user_info_by_account_id : packet
	{
		public class request
		{
			public string _target_acc_id = string.Empty;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_select_user_info_by_account_id() : base("/on_select_user_info_by_account_id")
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
