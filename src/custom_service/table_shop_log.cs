namespace custom_service
{
	/// <summary>
	/// The shop log as a row of the log table, read the same way.
	/// </summary>
	public class table_shop_log : shop_log
	{
	}
}
