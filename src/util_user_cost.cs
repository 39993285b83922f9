using System;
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

    /// <summary>
    /// Whether the player holds p_cost of the cost type (its name, e.g. CASH); an unknown type
    /// never has enough.
    /// </summary>
    public static bool has_enough_cost(string p_cost_type, uint p_cost)
    {
        FenteRio.e_cost_type cost_type;
        if (!Enum.TryParse(p_cost_type, out cost_type))
        {
            return false;
        }
        return p_cost <= FenteRio.web.singleton._user_info.getbalance(cost_type);
    }

    /// <summary>
    /// The shortage message with the amount needed: coin's own message, the general one otherwise.
    /// </summary>
    public static string get_need_cost_string(string p_cost_type, uint p_cost)
    {
        string msg = FenteRio.e_cost_type.COIN.ToString() == p_cost_type ? get_coding_string.common.msg_not_enough_coin() : get_coding_string.common.msg_not_enough_cost();
        return string.Format("{0} ({1} {2})", msg, p_cost_type, p_cost);
    }

    /// <summary>
    /// The arena's points (honour).
    /// </summary>
    public static ulong get_pvp_point()
    {
        return FenteRio.web.singleton._user_info._honor;
    }
}
