using UnityEngine;

/// <summary>
/// Which server the game talks to: the web game server (_e_web) here, or none when single.
/// </summary>
public class mgr_network : MonoBehaviour
{
	public bool _b_single = false;
	public e_server_type _server_type = e_server_type._e_web;
	public network network = new network();

	private static mgr_network m_singleton = null;

	public static mgr_network singleton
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
}
