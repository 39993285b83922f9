/*
 * Claims the arena reward and reads it from the reply's reward key into _st_pvp2_reward.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_pvp2_get_reward: Claims the arena reward.
	/// </summary>
	public class packet_pvp2_get_reward : packet
	{
		public class response : packet_response
		{
			public st_pvp2_reward _st_pvp2_reward = new st_pvp2_reward();

			public override void read(Dictionary<string, object> p_dic)
			{
				base.read(p_dic);
				_st_pvp2_reward.read(json_dic_parse.parse_dic("reward", p_dic));
			}
		}

		public response _response = new response();

		public packet_pvp2_get_reward() : base("/on_pvp2_get_reward")
		{
		}

		/// <summary>
		/// Lets a derived class send to another path while reusing this response and its reading.
		/// </summary>
		protected packet_pvp2_get_reward(string p_pid) : base(p_pid)
		{
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
