using UnityEngine;

/// <summary>
/// The tutorial's state: whether a tutorial is running.
/// </summary>
public class mgr_prologue : MonoBehaviour
{
	public bool _b_isTutorial = false;
	/// <summary>
	/// The tutorial's step asks for a hero tap or drag, and whether a hero was selected.
	/// </summary>
	public bool _b_ReqSelectClickChar;
	public bool _b_ReqSelectDragChar;
	public bool _b_SelectChar;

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

	public void reset_select_tut_team()
	{
		_b_SelectChar = false;
	}
}
