/// <summary>
/// The consumable materials (table_consume_item ids, at most
/// Constant.Logic._max_number_of_enchant_material) an enchant id needs at one step.
/// </summary>
public class info_avatar_enchant_material
{
	public int info_enchant_id;
	public int info_step;
	public int[] info_consume_item_id = new int[0];

	public static int calc_key(int p_enchant_id, int p_step)
	{
		return p_enchant_id * 1000 + p_step;
	}
}
