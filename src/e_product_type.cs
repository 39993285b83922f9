/// <summary>
/// Eight kinds valued 0 to 7 with _e_max at 8; the names and their order match e_structure_type, so
/// a cast between the two keeps the name.
/// </summary>
public enum e_product_type
{
    _e_monastery,

    _e_thieves_guild,

    _e_budokan_guild,

    _e_magic_guild,

    _e_scripture,

    _e_black_market,

    _e_smithy,

    _e_magic_fountain,

    _e_max,

    _e_invalid
}
