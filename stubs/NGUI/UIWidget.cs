// Stand-in for NGUI's UIWidget: a rectangle of the interface holding its colour (and so its
// alpha), depth and size. Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
	Color m_color = Color.white;
	int m_depth;
	int m_width = 100;
	int m_height = 100;

	public Color color { get { return m_color; } set { m_color = value; } }
	public override float alpha { get { return m_color.a; } set { m_color.a = value; } }
	public int depth { get { return m_depth; } set { m_depth = value; } }
	public int width { get { return m_width; } set { m_width = value; } }
	public int height { get { return m_height; } set { m_height = value; } }

	public void SetDimensions(int p_width, int p_height)
	{
		m_width = p_width;
		m_height = p_height;
	}
}
