using System.Collections;
using UnityEngine;

/// <summary>
/// Refreshes the game server does not offer, done on the client as a server would: the answer
/// comes on a later frame through the caller's callback, like a reply.
/// </summary>
public class mgr_fake_server__refresh : MonoBehaviour
{
	private static mgr_fake_server__refresh m_singleton = null;

	public static mgr_fake_server__refresh singleton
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
	/// Removing the arena's entry cooldown takes the next entry's time off the player's record.
	/// </summary>
	public void request__remove_pvp_cooltime(FenteRio.web.on_req__callback p_callback)
	{
		StartCoroutine(co_remove_pvp_cooltime(p_callback));
	}

	IEnumerator co_remove_pvp_cooltime(FenteRio.web.on_req__callback p_callback)
	{
		yield return null;
		FenteRio.web.singleton._user_info._st_pvp2_info._next_play_tm = FenteRio.util.server_now();
		p_callback(new object[] { true });
	}
}
