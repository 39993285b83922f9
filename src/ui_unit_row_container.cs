using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scroll view's row: units made from its unit prefab side by side, each with its code.
/// </summary>
public class ui_unit_row_container : MonoBehaviour
{
	public GameObject _pf_unit;
	public float _unit_width = 100f;
	public List<GameObject> _lst_unit = new List<GameObject>();
	public List<int> _lst_code = new List<int>();

	public void InitUnit(int p_code)
	{
		GameObject _go = NGUITools.AddChild(gameObject, _pf_unit);
		_go.transform.localPosition = new Vector3(_unit_width * _lst_unit.Count, 0f, 0f);
		_lst_unit.Add(_go);
		_lst_code.Add(p_code);
	}
}
