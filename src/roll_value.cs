/*
 * Holds a roll type and its values; clear resets the type to -1.
 */
using UnityEngine;
using System.Collections.Generic;

public class roll_value
{
	public int _type = -1;
	public List<int>_lst_value = new List<int>();

	public void clear()
    {
		_type = -1;
		_lst_value.Clear();
    }
}
