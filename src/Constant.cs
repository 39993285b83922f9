/// <summary>
/// The game's fixed values.
/// </summary>
public class Constant
{
	public class Logic
	{
		/// <summary>
		/// Materials an avatar's enchant step takes.
		/// </summary>
		public const int _max_number_of_enchant_material = 5;

		// PlayerPrefs keys of the owned avatar list's settings.
		public const string _prefkey__avatar_list_type = "avatar_list_type";
		public const string _prefkey__avatar_sort_by = "avatar_sort_by";
		public const string _prefkey__avatar_sort_order = "avatar_sort_order";
		public const string _prefkey__avatar_sort__grouping = "avatar_sort_grouping";
	}
}
