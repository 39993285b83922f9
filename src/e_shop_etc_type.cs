/// <summary>
/// e_none at 0 is the default, then e_normal_shop is 1 and e_func_shop 2.
/// </summary>
public enum e_shop_etc_type
{
    e_none,

    e_normal_shop,

    e_func_shop
}
