using UnityEngine;

/// <summary>
/// The notice points (the marks on buttons): whether something waits for the player there.
/// </summary>
public class mgr_notice_point : MonoBehaviour
{
	private static mgr_notice_point m_singleton = null;

	public static mgr_notice_point singleton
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
	/// The arena reward's mark shows while it can be claimed; the types without a state here show none.
	/// </summary>
	public bool is_exist_notice_point(e_notice_point_type p_type)
	{
		switch (p_type)
		{
			case e_notice_point_type.pvp_reward:
				return util_user_data.is_enable_to_get_pvp_reward();
			default:
				return false;
		}
	}
}
