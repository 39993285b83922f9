namespace custom_service
{
	/// <summary>
	/// The cheat log as a row of the log table, read the same way.
	/// </summary>
	public class table_cheat_log : cheat_log
	{
	}
}
