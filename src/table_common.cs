using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's tuning constants by ZENVOVIA.e_constant (name, value a row).
/// </summary>
public class table_common : MonoBehaviour
{
	public Dictionary<ZENVOVIA.e_constant, float> _dic_constant = new Dictionary<ZENVOVIA.e_constant, float>();

	private static table_common m_singleton = null;

	public static table_common singleton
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
		_dic_constant.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			ZENVOVIA.e_constant _key = (ZENVOVIA.e_constant)Enum.Parse(typeof(ZENVOVIA.e_constant), _row[0]);
			_dic_constant[_key] = float.Parse(_row[1], System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// A constant with no row is 0.
	/// </summary>
	public float get_constant(ZENVOVIA.e_constant p_key)
	{
		float _value = 0f;
		_dic_constant.TryGetValue(p_key, out _value);
		return _value;
	}
}
