// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widget or panel on its object (or, if
// none, the first one below it).
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	bool m_cached;
	UIRect m_rect;

	public float value
	{
		get { cache(); return m_rect != null ? m_rect.alpha : 1f; }
		set { cache(); if (m_rect != null) m_rect.alpha = value; }
	}

	void cache()
	{
		if (m_cached) return;
		m_cached = true;
		m_rect = GetComponent<UIRect>();
		if (m_rect == null) m_rect = GetComponentInChildren<UIRect>();
	}

	protected override void OnUpdate(float p_factor, bool p_finished) { value = Mathf.Lerp(from, to, p_factor); }
}
