namespace custom_service
{
	/// <summary>
	/// The item equip log as a row of the log table, read the same way.
	/// </summary>
	public class table_item_equip_log : item_equip_log
	{
	}
}
