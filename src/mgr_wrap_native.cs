using UnityEngine;

/// <summary>
/// The bridge to the device's native side.
/// </summary>
public class mgr_wrap_native : MonoBehaviour
{
	private static mgr_wrap_native m_singleton = null;

	public static mgr_wrap_native singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
	}

	/// <summary>
	/// Ends the app on the native side; here that is the program's own quit.
	/// </summary>
	public void terminate_app()
	{
		Application.Quit();
	}
}
