/// <summary>
/// e_avatar is 0, e_friend 1 and e_guild 2, with no sentinel members.
/// </summary>
public enum e_team_avatar_type
{
	e_avatar,
	e_friend,
	e_guild
}
