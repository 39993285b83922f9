/// <summary>
/// Explicit values 1 to 3 with no zero member, so the default value matches none of them.
/// </summary>
public enum e_stamina_consume
{
    e_zone_enter = 1,

    e_infinite_zone_enter = 2,

	e_boss_zone = 3
}
