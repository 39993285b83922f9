namespace custom_service
{
	/// <summary>
	/// The ccu log as a row of the log table, read the same way.
	/// </summary>
	public class table_ccu_log : ccu_log
	{
	}
}
