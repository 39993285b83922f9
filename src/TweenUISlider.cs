using UnityEngine;

/// <summary>
/// Tweens the value of the progress bar (or slider) on its object.
/// </summary>
public class TweenUISlider : UITweener
{
	public float from = 0f;
	public float to = 1f;

	UIProgressBar m_bar;

	protected override void OnUpdate(float p_factor, bool p_finished)
	{
		if (null == m_bar)
		{
			m_bar = GetComponent<UIProgressBar>();
		}
		m_bar.value = Mathf.Lerp(from, to, p_factor);
	}
}
