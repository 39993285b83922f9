namespace FenteRio
{
	/// <summary>
	/// /on_select_user_update_info: The player's state as the server has it now, saved before
	/// quitting.
	/// </summary>
	public class packet_select_user_update_info : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_select_user_update_info() : base("/on_select_user_update_info")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
