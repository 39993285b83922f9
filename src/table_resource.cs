/*
 * Loads resource rows into a map from index to bundle and asset name; find_info returns null for
 * an index that was not loaded.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Resource ids to bundle and asset names (index, bundle, name a row).
/// </summary>
public class table_resource : MonoBehaviour
{
	public Dictionary<int, data_resource> _dic_info = new Dictionary<int, data_resource>();

	private static table_resource m_singleton = null;

	public static table_resource singleton
	{
		get
		{
			return m_singleton;
		}
	}

	public void Awake()
	{
		m_singleton = this;
	}

	public void load_data(string p_path)
	{
		_dic_info.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			data_resource _info = new data_resource();
			// Column 0 must be a whole number, or int.Parse throws.
			_info._index = int.Parse(_row[0]);
			_info._bundle_name = _row[1];
			_info._name = _row[2];
			// A later row with the same index replaces the earlier one.
			_dic_info[_info._index] = _info;
		}
	}

	public data_resource find_info(int p_index)
	{
		data_resource _info = null;
		_dic_info.TryGetValue(p_index, out _info);
		return _info;
	}
}
