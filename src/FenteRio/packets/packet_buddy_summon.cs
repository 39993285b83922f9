/*
 * Sends the friend's account id as target_acc_id. When the reply has a mission_prog object,
 * packet.read stores it in _st_mission_prog_info, as it does for any packet.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_buddy_summon: Calls a friend's avatar to help.
	/// </summary>
	public class packet_buddy_summon : packet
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

		public packet_buddy_summon() : base("/on_buddy_summon")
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
