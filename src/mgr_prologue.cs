using UnityEngine;

/// <summary>
/// The tutorial's state: whether a tutorial is running.
/// </summary>
public class mgr_prologue : MonoBehaviour
{
	public bool _b_isTutorial = false;

	private static mgr_prologue m_singleton = null;

	public static mgr_prologue singleton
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

	public bool is_Tutorial()
	{
		return _b_isTutorial;
	}
}
