using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scroll view filled with copies of its unit prefab: each unit is added under the view's
/// ScrollView object one row below the last, and all are removed at once.
/// </summary>
public class UIScrollViewExtension : MonoBehaviour
{
	public GameObject objScrollView;
	public UIScrollBar _obj_scroll;
	public GameObject _pf_unit;
	public float _unit_height = 100f;

	List<GameObject> _lst_unit = new List<GameObject>();

	public GameObject addUnit(int p_index)
	{
		GameObject _go = NGUITools.AddChild(objScrollView, _pf_unit);
		_go.transform.localPosition = new Vector3(0f, -_unit_height * p_index, 0f);
		_lst_unit.Add(_go);
		return _go;
	}

	/// <summary>
	/// Units leave the view at once; the engine destroys them at the end of the frame.
	/// </summary>
	public void DeleteItemAll()
	{
		foreach (GameObject _go in _lst_unit)
		{
			_go.transform.parent = null;
			Destroy(_go);
		}
		_lst_unit.Clear();
	}
}
