namespace FenteRio
{
	/// <summary>
	/// The player's account and state as the server sends it.
	/// </summary>
	public class user_info
	{
		public st_player _st_player;
	}
}
