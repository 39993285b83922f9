namespace FenteRio
{
	/// <summary>
	/// A crusade (high duel) opponent's record; only named as a type until "Arena" brings the
	/// crusade.
	/// </summary>
	public class st_crusader
	{
	}
}
