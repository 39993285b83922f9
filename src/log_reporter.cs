using UnityEngine;

/// <summary>
/// Reports problems found at run time to the log.
/// </summary>
public static class log_reporter
{
	public static void ReportError(string p_msg)
	{
		Debug.LogError(p_msg);
	}
}
