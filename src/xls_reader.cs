using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The editor's table import: reads a sheet of the data workbook for a query of the form
/// SELECT * FROM [sheet$A1:Z100]. A sheet is a tab-separated file named after it in the workbook's
/// folder, its first row the column names; rows past the range's last row are not read.
/// </summary>
public static class xls_reader
{
	public static DataTable read_XLS(string p_query, string p_workbook)
	{
		Match _m = Regex.Match(p_query, @"\[(\w+)\$[A-Z]+(\d+):[A-Z]+(\d+)\]");
		string _path = Path.Combine(Path.Combine(Application.dataPath, p_workbook), _m.Groups[1].Value + ".txt");
		if (!_m.Success || !File.Exists(_path))
		{
			return null;
		}

		string[] _lines = File.ReadAllLines(_path);
		int _last = int.Parse(_m.Groups[3].Value);
		DataTable _table = new DataTable(_m.Groups[1].Value);
		foreach (string _column in _lines[0].Split('\t'))
		{
			_table.Columns.Add(_column);
		}
		for (int _i = 1; _i < _lines.Length && _i < _last; ++_i)
		{
			_table.Rows.Add(_lines[_i].Split('\t'));
		}
		return _table;
	}
}
