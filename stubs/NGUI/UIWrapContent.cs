// Stand-in for NGUI's UIWrapContent (vertical): SortBasedOnScrollMovement lays its children out
// downward, itemSize apart, and hands each to onInitializeItem with its place in the list and its
// row index, position over itemSize (0, -1, -2, ...). minIndex/maxIndex bound the rows that
// scrolling would show; there is no scrolling here.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
	public int minIndex = 0;
	public int maxIndex = 0;
	public OnInitializeItem onInitializeItem;

	public void SortBasedOnScrollMovement()
	{
		List<Transform> _children = new List<Transform>();
		foreach (Transform _t in transform) _children.Add(_t);
		_children.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
		for (int _i = 0; _i < _children.Count; ++_i)
		{
			Transform _t = _children[_i];
			_t.localPosition = new Vector3(0f, -_i * itemSize, 0f);
			if (onInitializeItem != null) onInitializeItem(_t.gameObject, _i, Mathf.RoundToInt(_t.localPosition.y / itemSize));
		}
	}
}
