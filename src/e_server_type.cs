/// <summary>
/// Server kinds valued 0 to 2 with _e_max at 3, and no invalid member.
/// </summary>
public enum e_server_type
{
	_e_normal,

	_e_web,

	_e_combine,

	_e_max
}
