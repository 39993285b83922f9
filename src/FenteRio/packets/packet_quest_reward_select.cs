/*
 * Picks the reward numbered _reward_idx from the quest numbered _quest_idx; both are unsigned
 * indexes and the reply adds no fields.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_quest_reward_select: Picks one of a quest's rewards.
	/// </summary>
	public class packet_quest_reward_select : packet
	{
		public class request
		{
			public uint _quest_idx;
			public uint _reward_idx;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_quest_reward_select() : base("/on_quest_reward_select")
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
