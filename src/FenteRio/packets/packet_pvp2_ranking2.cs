namespace FenteRio
{
	/// <summary>
	/// /on_pvp2_ranking2: The arena ranking around the player, read as /on_pvp2_ranking's.
	/// </summary>
	public class packet_pvp2_ranking2 : packet_pvp2_ranking
	{
		public packet_pvp2_ranking2() : base("/on_pvp2_ranking2")
		{
		}
	}
}
