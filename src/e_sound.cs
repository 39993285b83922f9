/// <summary>
/// Sound channels: _bgm is explicitly 0, _effect is 1 and _if is 2.
/// </summary>
public enum e_sound
{
    _bgm = 0,

    _effect,

    _if
}
