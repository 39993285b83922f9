/// <summary>
/// _e_gold is 0 and _e_cash 1, the reverse of e_money_type; _e_max is 2 and _e_invalid 3.
/// </summary>
public enum e_type_price
{
	_e_gold,

	_e_cash,

	_e_max,

	_e_invalid
}
