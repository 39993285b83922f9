// Stand-in for NGUI's UIScrollView: dragging (from UICamera) moves the panel's transform one way
// and its clip offset the other, so the clip region stays where it is on the screen.
// ResetPosition scrolls back to the start, the clip offset the panel had when the view woke.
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

	// Whether the screen point p_pos lies in its panel's clip region.
	public bool contains(Vector3 p_pos)
	{
		UIPanel _panel = GetComponent<UIPanel>();
		if (_panel == null) return false;
		Vector4 _clip = _panel.baseClipRegion;
		float _x = transform.position.x + _panel.clipOffset.x + _clip.x;
		float _y = transform.position.y + _panel.clipOffset.y + _clip.y;
		return Mathf.Abs(p_pos.x - _x) <= 0.5f * _clip.z && Mathf.Abs(p_pos.y - _y) <= 0.5f * _clip.w;
	}

	public void Drag(Vector2 p_delta)
	{
		UIPanel _panel = GetComponent<UIPanel>();
		if (_panel == null) return;
		_panel.clipOffset -= p_delta;
		transform.localPosition += new Vector3(p_delta.x, p_delta.y, 0f);
	}
}
