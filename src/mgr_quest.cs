using UnityEngine;

/// <summary>
/// The quests of the scene and the one being played.
/// </summary>
public class mgr_quest : MonoBehaviour
{
	public obj_quest _active_quest;
	public obj_container _boss;	// the stage's boss, once spawned

	private static mgr_quest m_singleton = null;

	public static mgr_quest singleton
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

	public obj_quest get_active()
	{
		return _active_quest;
	}

	public obj_container get_boss()
	{
		return _boss;
	}
}
