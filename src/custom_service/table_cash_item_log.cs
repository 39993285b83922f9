namespace custom_service
{
	/// <summary>
	/// The cash item log as a row of the log table, read the same way.
	/// </summary>
	public class table_cash_item_log : cash_item_log
	{
	}
}
