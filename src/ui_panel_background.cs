using UnityEngine;

/// <summary>
/// The full-screen background behind the panels.
/// </summary>
public class ui_panel_background : ui_panel_base
{
	public UISprite m_sprite;
	public Collider m_collider;

	public void set_sprite(string p_name)
	{
		m_sprite.spriteName = p_name;
	}

	public void enable_collider(bool p_val)
	{
		m_collider.enabled = p_val;
	}
}
