/*
 * Sends an invitation to the game to the SNS friend whose id is set in _target_sns_id; the reply
 * adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_invite_kakao: Invites an SNS friend to the game.
	/// </summary>
	public class packet_invite_kakao : packet
	{
		public class request
		{
			/// <summary>
			/// Starts as an empty string rather than null.
			/// </summary>
			public string _target_sns_id = string.Empty;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_invite_kakao() : base("/on_invite_kakao")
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
