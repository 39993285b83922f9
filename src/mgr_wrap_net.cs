using UnityEngine;

/// <summary>
/// The game's requests to the server, sent through FenteRio.web.
/// </summary>
public class mgr_wrap_net : MonoBehaviour
{
	private static mgr_wrap_net m_singleton = null;

	public static mgr_wrap_net singleton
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

	public void send_user_update_req()
	{
		FenteRio.web.singleton.send_user_update_req();
	}

	/// <summary>
	/// A new account registers its nickname by logging in with it.
	/// </summary>
	public void send_nickname_register_req(string p_nick)
	{
		FenteRio.web.singleton.send_login_req(p_nick);
	}
}
