/// <summary>
/// Three tables valued 0 to 2; e_max is 3 and e_invalid is 4.
/// </summary>
public enum e_shop_table
{
	e_data_shop_item,

	e_data_gold_cash,

	e_data_item,

	e_max,
	
	e_invalid
}
