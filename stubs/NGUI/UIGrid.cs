// Stand-in for NGUI's UIGrid: Reposition lays its active children out in hierarchy order, one
// cell apart: left to right by cellWidth (Horizontal) or downward by cellHeight (Vertical).
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	public void Reposition()
	{
		int _i = 0;
		foreach (Transform _t in transform)
		{
			if (!_t.gameObject.activeSelf) continue;
			Vector3 _pos = _t.localPosition;
			_pos.x = arrangement == Arrangement.Horizontal ? cellWidth * _i : 0f;
			_pos.y = arrangement == Arrangement.Horizontal ? 0f : -cellHeight * _i;
			_t.localPosition = _pos;
			++_i;
		}
	}
}
