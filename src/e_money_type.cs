/// <summary>
/// _e_cash is 0, _e_gold 1 and _e_invalid 2; e_type_price puts cash and gold in the opposite order.
/// </summary>
public enum e_money_type
{
	_e_cash,

	_e_gold,

	_e_invalid
}
