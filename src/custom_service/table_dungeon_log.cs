namespace custom_service
{
	/// <summary>
	/// The dungeon log as a row of the log table, read the same way.
	/// </summary>
	public class table_dungeon_log : dungeon_log
	{
	}
}
