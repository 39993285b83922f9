// Stand-in for NGUI's UIToggle: a check box that holds its state and runs its onChange delegates
// when the state changes: at its Start, where NGUI sets it to its starting state and so tells its
// listeners once, and on each click (NGUI's "OnClick" message) while enabled.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public bool startsActive;

	bool m_is_active;

	public bool value
	{
		get { return m_is_active; }
		set
		{
			if (m_is_active == value) return;
			m_is_active = value;
			EventDelegate.Execute(onChange);
		}
	}

	void Start()
	{
		m_is_active = !startsActive;
		value = startsActive;
	}

	public void OnClick()
	{
		if (enabled) value = !value;
	}
}
