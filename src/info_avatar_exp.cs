/// <summary>
/// One level of the avatars' exp curve: the total exp the level starts at.
/// </summary>
public class info_avatar_exp
{
	public int info_level;
	public int info_exp;
}
