// Stand-in for the Google Analytics plug-in's entry point ga.analytics: it takes the app version
// and the session's start and end, and logs each event; nothing is sent anywhere.
using UnityEngine;

public class ga
{
	public static readonly ga analytics = new ga();

	public string m_version = string.Empty;
	public bool m_in_session;

	public void SetVersion(string p_version)
	{
		m_version = p_version;
		Debug.Log("ga: app version " + p_version);
	}

	public void TrackSession(bool p_start)
	{
		m_in_session = p_start;
		Debug.Log("ga: session " + (p_start ? "start" : "end") + " (version " + m_version + ")");
	}
}
