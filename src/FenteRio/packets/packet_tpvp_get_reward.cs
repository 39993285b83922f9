namespace FenteRio
{
	/// <summary>
	/// /on_tpvp_get_reward: Claims the team arena reward, read as /on_pvp2_get_reward's.
	/// </summary>
	public class packet_tpvp_get_reward : packet_pvp2_get_reward
	{
		public packet_tpvp_get_reward() : base("/on_tpvp_get_reward")
		{
		}
	}
}
