using UnityEngine;

/// <summary>
/// Restarts the game from its start scene. _b_rest tells the patch step that this start is a
/// restart, so the download is skipped.
/// </summary>
public class mgr_reset : MonoBehaviour
{
	public bool _b_rest = false;

	private static mgr_reset m_singleton = null;

	public static mgr_reset singleton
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

	public void request_restart()
	{
		_b_rest = true;
		// The service status is read anew by the restarted start.
		mgr_gui.singleton._b_service_status_from_server = false;
		Application.LoadLevel(0);
	}
}
