namespace custom_service
{
	/// <summary>
	/// The skill log as a row of the log table, read the same way.
	/// </summary>
	public class table_skill_log : skill_log
	{
	}
}
