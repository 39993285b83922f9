/// <summary>
/// Two area shapes: _e_base at 0, the default, and _e_circle at 1.
/// </summary>
public enum e_skill_area
{
    _e_base,

    _e_circle
}
