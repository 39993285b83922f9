/// <summary>
/// _none is explicitly 0, followed by resource kinds from _avatar at 1 to _eff_buff at 5.
/// </summary>
public enum e_res_type
{
    _none = 0,

    _avatar,

    _effect,

    _trigger,

    _buff,

	_eff_buff
}
