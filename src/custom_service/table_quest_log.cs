namespace custom_service
{
	/// <summary>
	/// The quest log as a row of the log table, read the same way.
	/// </summary>
	public class table_quest_log : quest_log
	{
	}
}
