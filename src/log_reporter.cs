using UnityEngine;

/// <summary>
/// Reports problems found at run time to the log, and logs the request trail indented by depth.
/// </summary>
public static class log_reporter
{
	public static void ReportError(string p_msg)
	{
		Debug.LogError(p_msg);
	}

	public static void ReportLog_CurrentDepth(int p_depth, string p_msg)
	{
		Debug.Log(new string(' ', p_depth * 2) + p_msg);
	}
}
