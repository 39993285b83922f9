namespace custom_service
{
	/// <summary>
	/// The cash shop log as a row of the log table, read the same way.
	/// </summary>
	public class table_cash_shop_log : cash_shop_log
	{
	}
}
