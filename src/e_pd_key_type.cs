/// <summary>
/// Two key kinds: _stop_frame is 0, the default, and _scale_dalta is 1.
/// </summary>
public enum e_pd_key_type
{
    _stop_frame,

    _scale_dalta
}
