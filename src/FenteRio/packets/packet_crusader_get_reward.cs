/*
 * Claims the crusade reward with no request fields. The response class reads only the reply's user
 * object.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_crusader_get_reward: Claims the crusade's reward.
	/// </summary>
	public class packet_crusader_get_reward : packet
	{
		public class response : packet_response
		{
		}

		public response _response = new response();

		public packet_crusader_get_reward() : base("/on_crusader_get_reward")
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
