using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scroll view filled with copies of its unit prefab: each unit is added under the view's
/// ScrollView object one row below the last, and all are removed at once. Or filled with rows of
/// units (ui_unit_row_container) whose units func_unit_init sets up once loading has finished.
/// </summary>
public class UIScrollViewExtension : MonoBehaviour
{
	public GameObject objScrollView;
	public UIScrollBar _obj_scroll;
	public GameObject _pf_unit;
	public GameObject _pf_row;
	public float _unit_height = 100f;

	public query_unit_init func_unit_init;
	// Rows are set up only when loading has finished, and again when the bar has moved from here.
	public bool mLoadFinish;
	public float mpreScrollValue = -1f;

	List<GameObject> _lst_unit = new List<GameObject>();
	List<ui_unit_row_container> _lst_row = new List<ui_unit_row_container>();
	List<int> _lst_row_ready = new List<int>();

	public GameObject addUnit(int p_index)
	{
		GameObject _go = NGUITools.AddChild(objScrollView, _pf_unit);
		_go.transform.localPosition = new Vector3(0f, -_unit_height * p_index, 0f);
		_lst_unit.Add(_go);
		return _go;
	}

	/// <summary>
	/// A row from the row prefab at cell p_index down the view (across it when horizontal), and
	/// p_column cells beside it.
	/// </summary>
	public GameObject addRowUnit(int p_index, int p_column, bool p_b_horizontal)
	{
		GameObject _go = NGUITools.AddChild(objScrollView, _pf_row);
		float _along = _unit_height * p_index;
		float _beside = _unit_height * p_column;
		_go.transform.localPosition = p_b_horizontal ? new Vector3(_along, -_beside, 0f) : new Vector3(_beside, -_along, 0f);
		_lst_row.Add(_go.GetComponent<ui_unit_row_container>());
		_lst_row_ready.Add(0);
		return _go;
	}

	/// <summary>
	/// Readies the view for new rows: the bar back at the start.
	/// </summary>
	public void SetUnitInfo()
	{
		_obj_scroll.value = 0f;
	}

	void Update()
	{
		if (!mLoadFinish || null == func_unit_init || mpreScrollValue == _obj_scroll.value)
		{
			return;
		}
		mpreScrollValue = _obj_scroll.value;
		for (int _r = 0; _r < _lst_row.Count; ++_r)
		{
			ui_unit_row_container _row = _lst_row[_r];
			for (int _i = _lst_row_ready[_r]; _i < _row._lst_unit.Count; ++_i)
			{
				func_unit_init(_row.gameObject, _row._lst_unit[_i], _i, _row._lst_code[_i]);
			}
			_lst_row_ready[_r] = _row._lst_unit.Count;
		}
	}

	/// <summary>
	/// Units and rows leave the view at once; the engine destroys them at the end of the frame.
	/// </summary>
	public void DeleteItemAll()
	{
		foreach (GameObject _go in _lst_unit)
		{
			_go.transform.parent = null;
			Destroy(_go);
		}
		_lst_unit.Clear();
		foreach (ui_unit_row_container _row in _lst_row)
		{
			_row.transform.parent = null;
			Destroy(_row.gameObject);
		}
		_lst_row.Clear();
		_lst_row_ready.Clear();
	}
}
