/// <summary>
/// none is 0, and the @ prefix lets the last member be named set.
/// </summary>
public enum e_skill_type
{
    none = 0,

    base_skill,

    base_sub,

    leader,

    active,

    assistant,

    passive,

    extra,

    subelement,

    @set
}
