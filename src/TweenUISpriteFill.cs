using UnityEngine;

/// <summary>
/// Tweens the fill amount of the sprite on its object.
/// </summary>
public class TweenUISpriteFill : UITweener
{
	public float from = 0f;
	public float to = 1f;

	UISprite m_sprite;

	protected override void OnUpdate(float p_factor, bool p_finished)
	{
		if (null == m_sprite)
		{
			m_sprite = GetComponent<UISprite>();
		}
		m_sprite.fillAmount = Mathf.Lerp(from, to, p_factor);
	}
}
