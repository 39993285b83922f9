/// <summary>
/// One attacker's aggro on a character: the attacker's cid, the aggro gathered, and whether it
/// has reached the full mark.
/// </summary>
public class agro_info
{
	public int _cid = -1;
	public float _agro;
	public bool _b_full;
}
