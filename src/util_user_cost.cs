using System;

/// <summary>
/// Checks of a cost against the player's balances.
/// </summary>
public class util_user_cost
{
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
}
