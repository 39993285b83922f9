/// <summary>
/// Nine anchors valued 0 to 8, with _e_center at 0 as the default and no sentinel.
/// </summary>
public enum e_ui_anchor
{
    _e_center,

    _e_left,

    _e_right,

    _e_top,

    _e_bottom,

    _e_top_left,

    _e_top_right,

    _e_bottom_left,

    _e_bottom_right
}
