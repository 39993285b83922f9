// Stand-in for NGUI's UISprite: a widget holding its atlas, sprite name and fill amount (0 to 1).
using UnityEngine;

public class UISprite : UIWidget
{
	UIAtlas m_atlas;
	string m_sprite_name = "";
	float m_fill_amount = 1f;

	public UIAtlas atlas { get { return m_atlas; } set { m_atlas = value; } }
	public string spriteName { get { return m_sprite_name; } set { m_sprite_name = value ?? ""; } }
	public float fillAmount { get { return m_fill_amount; } set { m_fill_amount = Mathf.Clamp01(value); } }
}
