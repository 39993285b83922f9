/// <summary>
/// The dungeon lists' difficulties: a dungeon act is played at normal or at hard.
/// </summary>
public class util_dungeon_list
{
	public class dungeon_difficulty
	{
		public enum e_dungeon_difficulty
		{
			normal,
			hard
		}
	}
}
