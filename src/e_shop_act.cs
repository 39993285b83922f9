/// <summary>
/// buy is 0 and sell 1; e_max at 2 counts them and e_invalid is 3.
/// </summary>
public enum e_shop_act
{
	buy,

	sell,

	e_max,

	e_invalid
}
