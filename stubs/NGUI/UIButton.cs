// Stand-in for NGUI's UIButton: keeps its onClick delegates and runs them on a click while
// enabled; its normal sprite is shown on the object's UISprite in the normal state. NGUI delivers
// a click as the "OnClick" message, so OnClick is the entry the host calls to press it.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	string m_normal_sprite;

	// NGUI switches the button's collider; there is none here, so the component stands for it.
	public override bool isEnabled
	{
		get { return enabled; }
		set
		{
			if (isEnabled == value) return;
			enabled = value;
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}

	public string normalSprite
	{
		get { return m_normal_sprite; }
		set
		{
			m_normal_sprite = value;
			if (m_state == State.Normal) set_sprite(value);
		}
	}

	public override void SetState(State p_state, bool p_instant)
	{
		base.SetState(p_state, p_instant);
		if (p_state == State.Normal) set_sprite(m_normal_sprite);
	}

	void set_sprite(string p_sprite_name)
	{
		if (string.IsNullOrEmpty(p_sprite_name)) return;
		UISprite _sprite = GetComponent<UISprite>();
		if (_sprite != null) _sprite.spriteName = p_sprite_name;
	}

	public void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}
