namespace custom_service
{
	/// <summary>
	/// The item consume log as a row of the log table, read the same way.
	/// </summary>
	public class table_item_consume_log : item_consume_log
	{
	}
}
