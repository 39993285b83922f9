/*
 * Loads two kinds of row from one file, named by the first column: game constants into a
 * dictionary by ZENVOVIA.e_constant, and each element's atlas and icon into a dictionary by
 * element. Rows of any other kind are skipped. load_data clears both first; readers then get a
 * constant by key or an element's look by element.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's constants and common looks: "constant NAME VALUE" and "element ELEM ATLAS ICON" rows.
/// </summary>
public class table_common : MonoBehaviour
{
	public Dictionary<ZENVOVIA.e_constant, float> _dic_constant = new Dictionary<ZENVOVIA.e_constant, float>();
	public Dictionary<ZENVOVIA.e_elem, info_element_atlas> _dic_element_atlas = new Dictionary<ZENVOVIA.e_elem, info_element_atlas>();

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
		_dic_element_atlas.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			// The kind names must match exactly, case included.
			if ("constant" == _row[0])
			{
				// Enum.Parse throws on a name outside ZENVOVIA.e_constant, which stops the load.
				ZENVOVIA.e_constant _key = (ZENVOVIA.e_constant)Enum.Parse(typeof(ZENVOVIA.e_constant), _row[1]);
				// Parsed with the invariant culture, so "0.5" reads as one half on any device.
				_dic_constant[_key] = float.Parse(_row[2], System.Globalization.CultureInfo.InvariantCulture);
			}
			else if ("element" == _row[0])
			{
				info_element_atlas _info = new info_element_atlas();
				_info.info_element = (ZENVOVIA.e_elem)Enum.Parse(typeof(ZENVOVIA.e_elem), _row[1]);
				_info.info_atlas = int.Parse(_row[2]);
				_info.info_icon = _row[3];
				_dic_element_atlas[_info.info_element] = _info;
			}
		}
	}

	/// <summary>
	/// A constant with no row is reported and reads 0.
	/// </summary>
	public float get_constant(ZENVOVIA.e_constant p_key)
	{
		float _value = 0f;
		if (!_dic_constant.TryGetValue(p_key, out _value))
		{
			// The 0 returned after this report looks the same to a caller as a constant really set
			// to 0.
			log_reporter.ReportError("there is no constant. key = " + p_key);
		}
		return _value;
	}

	public info_element_atlas get_element_atlas(ZENVOVIA.e_elem p_element)
	{
		// Null for an element with no row.
		info_element_atlas _info = null;
		_dic_element_atlas.TryGetValue(p_element, out _info);
		return _info;
	}
}
