/*
 * Claims the reward of the hidden dungeon picked by _hd_idx.
 */
namespace FenteRio
{
	/// <summary>
	/// /on_hidden_dungeon_get_reward: Claims a hidden dungeon's reward.
	/// </summary>
	public class packet_hidden_dungeon_get_reward : packet
	{
		public class request
		{
			public uint _hd_idx;
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_hidden_dungeon_get_reward() : base("/on_hidden_dungeon_get_reward")
		{
		}

		/// <summary>
		/// Hands back the _request field itself, not a copy, so a value set on _hd_idx beforehand
		/// is visible through it.
		/// </summary>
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
