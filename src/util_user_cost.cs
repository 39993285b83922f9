/// <summary>
/// Whether the player holds enough of a cost: stamina (the STAMINA game coin) or memory pieces
/// (a consume item).
/// </summary>
public class util_user_cost
{
	public static bool has_enough_stamina(int p_cost)
	{
		if (p_cost <= 0)
		{
			return true;
		}
		FenteRio.game_coin _stamina = FenteRio.web.singleton._user_info._game_coin_mng.get_game_coin(Constant.Logic._cost_type__stamina);
		return null != _stamina && p_cost <= _stamina._count;
	}

	public static bool has_enough_memorypiece(int p_consume_item_id, int p_cost)
	{
		if (p_cost <= 0)
		{
			return true;
		}
		FenteRio.st_consume_item _st_consume_item = FenteRio.web.singleton._user_info.get_st_consume_item((uint)p_consume_item_id);
		return null != _st_consume_item && p_cost <= _st_consume_item._count;
	}
}
