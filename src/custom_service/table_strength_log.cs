namespace custom_service
{
	/// <summary>
	/// The strength log as a row of the log table, read the same way.
	/// </summary>
	public class table_strength_log : strength_log
	{
	}
}
