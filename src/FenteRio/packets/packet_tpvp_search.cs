namespace FenteRio
{
	/// <summary>
	/// /on_tpvp_search: New team arena opponents, read as /on_pvp2_search's.
	/// </summary>
	public class packet_tpvp_search : packet_pvp2_search
	{
		public packet_tpvp_search() : base("/on_tpvp_search")
		{
		}
	}
}
