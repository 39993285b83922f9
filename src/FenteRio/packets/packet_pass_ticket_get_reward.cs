/*
 * Claims the reward of the pass ticket whose index is set in _pass_idx; the reply adds no fields
 * of its own.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_pass_ticket_get_reward: Claims a pass ticket's reward.
	/// </summary>
	public class packet_pass_ticket_get_reward : packet
	{
		public class request
		{
			public uint _pass_idx;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_pass_ticket_get_reward() : base("/on_pass_ticket_get_reward")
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
