/// <summary>
/// One entry of an enemy package (table_enemy's "package" rows): the enemy and its chance in
/// percent to be in a roll of the package.
/// </summary>
public class info_enemy_package
{
	public int info_id;
	public int info_enemy_id;
	public int info_prob;
}
