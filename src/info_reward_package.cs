/// <summary>
/// One drawable drop of a reward package: its chance, and what it drops (a gachapon for GACHAPON).
/// </summary>
public class info_reward_package
{
	public int info_prob;
	public ZENVOVIA.e_package_drop info_drop_type;
	public int info_drop_id;
}
