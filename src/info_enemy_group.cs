/// <summary>
/// One monster group of table_enemy: its enemies in spawn order (0 is an empty place).
/// </summary>
public class info_enemy_group
{
	public int info_id;
	public int[] info_enemy;
}
