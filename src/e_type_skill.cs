/// <summary>
/// e_base is 0, e_active 1 and e_passive 2; e_skill_type numbers active and passive differently.
/// </summary>
public enum e_type_skill
{
	e_base,

	e_active,

	e_passive
}
