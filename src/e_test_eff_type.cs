/// <summary>
/// Its single member, _noraml, is explicitly 0, which is also the default.
/// </summary>
public enum e_test_eff_type
{
	_noraml = 0
}
