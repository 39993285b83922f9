/// <summary>
/// _e_none is 0 and the default, and _e_hidden_fail is 1.
/// </summary>
public enum e_sub_send_net_cmd
{
	_e_none,

    _e_hidden_fail
}
