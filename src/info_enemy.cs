/// <summary>
/// One enemy of table_enemy: the avatar it is and its kind (normal, boss).
/// </summary>
public class info_enemy
{
	public int info_id;
	public int info_avatar_id;
	public ZENVOVIA.e_enemy_type info_enemy_type;
}
