/// <summary>
/// No member is 0, so a default value matches neither _self at 1 nor _target at 2.
/// </summary>
public enum e_skill_constraint
{
	_self = 1,

	_target = 2
}
