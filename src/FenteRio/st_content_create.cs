namespace FenteRio
{
	/// <summary>
	/// Content that a reply gives the player.
	/// </summary>
	public class st_content_create
	{
	}
}
