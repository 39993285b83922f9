/// <summary>
/// Ten shop kinds run from e_none at 0 to e_rp_shop at 9, with no max member.
/// </summary>
public enum e_shop_type
{
	e_none,

	e_cash_shop,

	e_coin_shop,

	e_gold_shop,

	e_battery_shop,

    e_equipment_shop,

    e_gacha_shop,

    e_collabo_shop,

    e_pp_shop ,

    e_rp_shop
}
