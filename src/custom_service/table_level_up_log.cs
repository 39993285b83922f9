namespace custom_service
{
	/// <summary>
	/// The level up log as a row of the log table, read the same way.
	/// </summary>
	public class table_level_up_log : level_up_log
	{
	}
}
