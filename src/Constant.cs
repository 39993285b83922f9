/// <summary>
/// The game logic's fixed values.
/// </summary>
public class Constant
{
	public class Logic
	{
		// The cost types a dungeon entry reports as lacking: the STAMINA game coin, or memory
		// pieces (a consume item).
		public const string _cost_type__stamina = "STAMINA";
		public const string _cost_type__memory = "MEMORY";

		// How many dungeon acts (local maps) can be open.
		public const int _max_open_local_map = 10;
	}
}
