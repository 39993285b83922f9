/// <summary>
/// Eight kinds valued 0 to 7 with _e_max at 8, matching e_product_type value for value.
/// </summary>
public enum e_structure_type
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
