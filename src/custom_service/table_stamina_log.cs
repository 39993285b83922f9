namespace custom_service
{
	/// <summary>
	/// The stamina log as a row of the log table, read the same way.
	/// </summary>
	public class table_stamina_log : stamina_log
	{
	}
}
