// Stand-in for NGUI's UITweener: the base of the tweens. In Update it moves a factor from 0 to 1
// over `duration` seconds (after `delay`), unscaled time unless ignoreTimeScale is off, eases it
// by `method` and hands it to the tween's OnUpdate. Style Once then disables the tween and calls
// the finish callbacks (the onFinished delegates, then `callWhenFinished` sent to
// `eventReceiver`); Loop starts over, PingPong turns back.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public bool ignoreTimeScale = true;
	public float delay = 0f;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	// Set by code only; a prefab leaves it empty.
	[NonSerialized] public GameObject eventReceiver;
	public string callWhenFinished;

	bool m_started;
	float m_start_time;
	float m_factor;
	float m_direction = 1f;

	protected virtual void Start() { Update(); }

	void Update()
	{
		float _delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float _time = ignoreTimeScale ? Time.unscaledTime : Time.time;
		if (!m_started)
		{
			m_started = true;
			m_start_time = _time + delay;
		}
		if (_time < m_start_time) return;

		m_factor += (duration > 0f ? 1f / duration : 1000f) * m_direction * _delta;
		if (style == Style.Loop)
		{
			if (m_factor > 1f) m_factor -= Mathf.Floor(m_factor);
		}
		else if (style == Style.PingPong)
		{
			if (m_factor > 1f)
			{
				m_factor = 1f - (m_factor - Mathf.Floor(m_factor));
				m_direction = -m_direction;
			}
			else if (m_factor < 0f)
			{
				m_factor = -m_factor;
				m_factor -= Mathf.Floor(m_factor);
				m_direction = -m_direction;
			}
		}

		if (style == Style.Once && (duration == 0f || m_factor > 1f || m_factor < 0f))
		{
			m_factor = Mathf.Clamp01(m_factor);
			Sample(m_factor, true);
			enabled = false;
			EventDelegate.Execute(onFinished);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
		else Sample(m_factor, false);
	}

	void OnDisable() { m_started = false; }

	public void Sample(float p_factor, bool p_finished)
	{
		float _val = Mathf.Clamp01(p_factor);
		if (method == Method.EaseIn) _val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - _val));
		else if (method == Method.EaseOut) _val = Mathf.Sin(0.5f * Mathf.PI * _val);
		else if (method == Method.EaseInOut) _val = _val - Mathf.Sin(_val * Mathf.PI * 2f) / (Mathf.PI * 2f);
		else if (method == Method.BounceIn) _val = bounce(_val);
		else if (method == Method.BounceOut) _val = 1f - bounce(1f - _val);
		OnUpdate(_val, p_finished);
	}

	static float bounce(float p_val)
	{
		if (p_val < 0.363636f) return 7.5685f * p_val * p_val;
		if (p_val < 0.727272f) { p_val -= 0.545454f; return 7.5625f * p_val * p_val + 0.75f; }
		if (p_val < 0.90909f) { p_val -= 0.818181f; return 7.5625f * p_val * p_val + 0.9375f; }
		p_val -= 0.9545454f;
		return 7.5625f * p_val * p_val + 0.984375f;
	}

	public void Play(bool p_forward)
	{
		m_direction = p_forward ? 1f : -1f;
		enabled = true;
		Update();
	}

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	public void ResetToBeginning()
	{
		m_started = false;
		m_factor = m_direction < 0f ? 1f : 0f;
		Sample(m_factor, false);
	}

	protected abstract void OnUpdate(float p_factor, bool p_finished);
}
