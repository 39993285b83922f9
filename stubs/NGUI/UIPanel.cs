// Stand-in for NGUI's UIPanel: holds its depth, alpha, clip region (centre in x,y and size in z,w;
// NGUI's default 300x200) and clip offset, which a scroll view moves.
using UnityEngine;

public class UIPanel : UIRect
{
	float m_alpha = 1f;
	int m_depth;
	Vector2 m_clip_offset;
	Vector4 m_clip_range = new Vector4(0f, 0f, 300f, 200f);

	public override float alpha { get { return m_alpha; } set { m_alpha = Mathf.Clamp01(value); } }
	public int depth { get { return m_depth; } set { m_depth = value; } }
	public Vector2 clipOffset { get { return m_clip_offset; } set { m_clip_offset = value; } }
	public Vector4 baseClipRegion { get { return m_clip_range; } set { m_clip_range = value; } }
}
