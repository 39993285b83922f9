namespace custom_service
{
	/// <summary>
	/// The wave log as a row of the log table, read the same way.
	/// </summary>
	public class table_wave_log : wave_log
	{
	}
}
