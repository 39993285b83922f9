using ZENVOVIA;

/// <summary>
/// Empty helper type with no members beyond a parameterless constructor.
/// </summary>
public class util_avatar_team
{
    public util_avatar_team()
    {
    }
}
