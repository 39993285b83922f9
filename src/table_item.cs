/*
 * Loads the item table, one 19-column row per item keyed by its id, and looks items up through the
 * singleton set in Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The items (weapons and sockets): id name grade equip weapon_type atlas icon HP ATK PHY_DEF MAG_DEF
/// critical_damage critical_rate dodge_rate prefix
/// RECOVERY_HP hit_rate atk_speed_rate buff a row.
/// </summary>
public class table_item : MonoBehaviour
{
	public Dictionary<int, info_item> _dic_info = new Dictionary<int, info_item>();

	private static table_item m_singleton = null;

	public static table_item singleton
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
			info_item _info = new info_item();
			// Columns run in the summary's order, 0 to 18. A shorter row throws
			// IndexOutOfRangeException.
			_info.info_id = int.Parse(_row[0]);
			_info.info_name_id = int.Parse(_row[1]);
			_info.info_grade = int.Parse(_row[2]);
			// Enum.Parse throws ArgumentException for a name the enum lacks, which ends the load.
			_info.info_equip_type = (ZENVOVIA.e_item_equip)Enum.Parse(typeof(ZENVOVIA.e_item_equip), _row[3]);
			_info.info_weapon_type = (ZENVOVIA.e_weapon)Enum.Parse(typeof(ZENVOVIA.e_weapon), _row[4]);
			_info.info_atlas = int.Parse(_row[5]);
			_info.info_icon = _row[6];
			_info.info_HP = int.Parse(_row[7]);
			_info.info_ATK = int.Parse(_row[8]);
			_info.info_PHY_DEF = int.Parse(_row[9]);
			_info.info_MAG_DEF = int.Parse(_row[10]);
			_info.info_critical_damage = int.Parse(_row[11]);
			_info.info_critical_rate = int.Parse(_row[12]);
			_info.info_dodge_rate = int.Parse(_row[13]);
			_info.info_prefix_id = int.Parse(_row[14]);
			_info.info_RECOVERY_HP = int.Parse(_row[15]);
			_info.info_hit_rate = int.Parse(_row[16]);
			// Only this column is a decimal. It is read with the invariant culture, so "1.5" means
			// one and a half whatever the device locale.
			_info.info_atk_speed_rate = float.Parse(_row[17], System.Globalization.CultureInfo.InvariantCulture);
			_info.info_buff_desc_id = int.Parse(_row[18]);
			// A repeated id replaces the earlier row.
			_dic_info[_info.info_id] = _info;
		}
	}

	/// <summary>
	/// Returns null for an id that was not loaded.
	/// </summary>
	public info_item find_item(int p_id)
	{
		info_item _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
