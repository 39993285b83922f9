// Stand-in for NGUI's UIScrollView: dragging moves the panel's transform one way and its clip
// offset the other. ResetPosition scrolls back to the start, the clip offset the panel had when
// the view woke.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	Vector2 m_start_offset;

	void Awake()
	{
		UIPanel _panel = GetComponent<UIPanel>();
		if (_panel != null) m_start_offset = _panel.clipOffset;
	}

	public void ResetPosition()
	{
		if (!isActiveAndEnabled) return;
		UIPanel _panel = GetComponent<UIPanel>();
		if (_panel == null) return;
		Vector2 _delta = m_start_offset - _panel.clipOffset;
		_panel.clipOffset = m_start_offset;
		transform.localPosition -= new Vector3(_delta.x, _delta.y, 0f);
	}
}
