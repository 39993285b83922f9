/*
 * Loads the prize-draw table from one tab-separated file into five lookups and answers queries on
 * them. Column 0 picks the kind of each row. Draw rows are keyed by id, while package, avatar,
 * item and consume rows are appended to lists under their id. A draw leads to a package list,
 * whose entries name a group in one of the three group tables. The singleton set in Awake is null
 * until then, and lookups return nothing until load_data has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prize draws: "gachapon" rows (id, package, description), "package" rows (package, chance, drop type,
/// group) and the groups' members: "avatar", "item" and "consume" rows (group, id).
/// </summary>
public class table_gachapon : MonoBehaviour
{
	public Dictionary<int, info_gachapon> _dic_info = new Dictionary<int, info_gachapon>();
	public Dictionary<int, List<info_gachapon_package>> _dic_package = new Dictionary<int, List<info_gachapon_package>>();
	public Dictionary<int, List<info_avatar_group>> _dic_avatar = new Dictionary<int, List<info_avatar_group>>();
	public Dictionary<int, List<info_item_group>> _dic_item = new Dictionary<int, List<info_item_group>>();
	public Dictionary<int, List<info_item_group>> _dic_consume_item = new Dictionary<int, List<info_item_group>>();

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
		// Clearing first makes a reload replace the tables instead of adding to them.
		_dic_info.Clear();
		_dic_package.Clear();
		_dic_avatar.Clear();
		_dic_item.Clear();
		_dic_consume_item.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			// Column 1 is the key for every kind of row. A non-number there throws FormatException
			// and stops the load, and the rows read before it stay in the tables.
			int _id = int.Parse(_row[1]);
			switch (_row[0])
			{
				case "gachapon":
					info_gachapon _info = new info_gachapon();
					_info.info_id = _id;
					_info.info_package_id = int.Parse(_row[2]);
					_info.info_desc_id = int.Parse(_row[3]);
					// A repeated draw id replaces the earlier row; it is not merged.
					_dic_info[_id] = _info;
					break;
				case "package":
					info_gachapon_package _package = new info_gachapon_package();
					_package.info_prob = int.Parse(_row[2]);
					_package.info_drop_type = (ZENVOVIA.e_package_drop)Enum.Parse(typeof(ZENVOVIA.e_package_drop), _row[3]);
					_package.info_drop_group_id = int.Parse(_row[4]);
					add(_dic_package, _id, _package);
					break;
				case "avatar":
					info_avatar_group _avatar = new info_avatar_group();
					_avatar.info_avatar_id = int.Parse(_row[2]);
					add(_dic_avatar, _id, _avatar);
					break;
				// Any kind other than the three above lands here: "item" goes to the item groups,
				// and every other word, such as "consume", goes to the consume groups.
				default:
					info_item_group _item = new info_item_group();
					_item.info_item_id = int.Parse(_row[2]);
					add("item" == _row[0] ? _dic_item : _dic_consume_item, _id, _item);
					break;
			}
		}
	}

	/// <summary>
	/// Appends to the list under p_id, making the list on first use, so rows sharing an id keep
	/// file order. For example, two package rows with id 10 give one list of two entries.
	/// </summary>
	static void add<T>(Dictionary<int, List<T>> p_dic, int p_id, T p_row)
	{
		List<T> _list = null;
		if (!p_dic.TryGetValue(p_id, out _list))
		{
			_list = new List<T>();
			p_dic[p_id] = _list;
		}
		_list.Add(p_row);
	}

	static List<T> find<T>(Dictionary<int, List<T>> p_dic, int p_id)
	{
		List<T> _list = null;
		p_dic.TryGetValue(p_id, out _list);
		return _list;
	}

	public info_gachapon find_info(int p_id)
	{
		info_gachapon _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}

	/// <summary>
	/// Null for a package, or a group below, that has no rows.
	/// </summary>
	public List<info_gachapon_package> get_lst_package(int p_id)
	{
		return find(_dic_package, p_id);
	}

	public List<info_avatar_group> get_lst_avatar(int p_group_id)
	{
		return find(_dic_avatar, p_group_id);
	}

	public List<info_item_group> get_lst_item(int p_group_id)
	{
		return find(_dic_item, p_group_id);
	}

	public List<info_item_group> get_lst_consume_item(int p_group_id)
	{
		return find(_dic_consume_item, p_group_id);
	}
}
