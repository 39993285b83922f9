using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of a unit list: the code of each unit put in it, in order.
/// </summary>
public class ui_unit_row_container : MonoBehaviour
{
	public List<int> _lst_code = new List<int>();

	public void InitUnit(int p_code)
	{
		_lst_code.Add(p_code);
	}
}
