// Stand-in for NGUI's UIButtonColor: the base of UIButton, holding the button's state (normal,
// hover, pressed, disabled). No colours are drawn.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	protected State m_state = State.Normal;

	public State state { get { return m_state; } set { SetState(value, false); } }

	public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

	public virtual void SetState(State p_state, bool p_instant)
	{
		m_state = p_state;
	}
}
