using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the new data tables' text form: one row a line, columns separated by tabs; blank lines
/// and lines starting with # are skipped.
/// </summary>
public static class table_text
{
	public static List<string[]> read_rows(string p_bundle, string p_path)
	{
		List<string[]> _rows = new List<string[]>();
		TextAsset _txt = mgr_resource.singleton.Load(p_bundle, p_path) as TextAsset;
		if (null == _txt)
		{
			Debug.Log("table_text : no data " + p_path);
			return _rows;
		}

		foreach (string _line in _txt.text.Split('\n'))
		{
			string _row = _line.TrimEnd('\r');
			if (_row.Length == 0 || _row[0] == '#')
			{
				continue;
			}
			_rows.Add(_row.Split('\t'));
		}
		return _rows;
	}
}
