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

	public static void ReportWarning(string p_msg)
	{
		Debug.LogWarning(p_msg);
	}

	/// <summary>
	/// A case the game does not handle yet.
	/// </summary>
	public static void ReportNotImplemented(string p_msg)
	{
		Debug.LogWarning("not implemented : " + p_msg);
	}

	/// <summary>
	/// Logs p_msg indented p_depth steps under the line it belongs to (a reply under its request).
	/// </summary>
	public static void ReportLog_CurrentDepth(int p_depth, string p_msg)
	{
		Debug.Log(new string('\t', p_depth) + p_msg);
	}
}
