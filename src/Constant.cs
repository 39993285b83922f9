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

		/// <summary>
		/// Materials an avatar's enchant step takes.
		/// </summary>
		public const int _max_number_of_enchant_material = 5;

		// PlayerPrefs keys of the owned avatar list's settings.
		public const string _prefkey__avatar_list_type = "avatar_list_type";
		public const string _prefkey__avatar_sort_by = "avatar_sort_by";
		public const string _prefkey__avatar_sort_order = "avatar_sort_order";
		public const string _prefkey__avatar_sort__grouping = "avatar_sort_grouping";

		// PlayerPrefs keys of the time the arena's opponents can be searched again.
		public const string _prefkey__pvp_refresh_year = "pvp_refresh_year";
		public const string _prefkey__pvp_refresh_month = "pvp_refresh_month";
		public const string _prefkey__pvp_refresh_day = "pvp_refresh_day";
		public const string _prefkey__pvp_refresh_hour = "pvp_refresh_hour";
		public const string _prefkey__pvp_refresh_minute = "pvp_refresh_minute";
		public const string _prefkey__pvp_refresh_second = "pvp_refresh_second";

		// The arena's entries a day.
		public const int _max_enter_count_for_pvp = 5;
	}
}
