using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gachapon draws by id (id, description string key a row).
/// </summary>
public class table_gachapon : MonoBehaviour
{
	public Dictionary<int, info_gachapon> _dic_info = new Dictionary<int, info_gachapon>();

	private static table_gachapon m_singleton = null;

	public static table_gachapon singleton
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
			info_gachapon _info = new info_gachapon();
			_info.info_id = int.Parse(_row[0]);
			_info.info_desc_id = int.Parse(_row[1]);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_gachapon find_info(int p_id)
	{
		info_gachapon _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
