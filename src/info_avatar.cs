/// <summary>
/// One row of table_avatar: an avatar's name (string-table keys of three prefixes and the name),
/// grade, class, element and icon.
/// </summary>
public class info_avatar
{
	public int info_id;
	public int info_prefix_01_id;
	public int info_prefix_02_id;
	public int info_prefix_03_id;
	public int info_name_id;
	public int info_grade;
	public e_obj_class info_class;
	public ZENVOVIA.e_elem info_element;
	public int info_atlas;
	public string info_icon = string.Empty;

	public string get_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}

	/// <summary>
	/// The prefixes a row has, then the name.
	/// </summary>
	public string get_full_name()
	{
		string _name = string.Empty;
		foreach (int _key in new int[] { info_prefix_01_id, info_prefix_02_id, info_prefix_03_id, info_name_id })
		{
			string _str = table_string.singleton.get_string_by_key(_key);
			if (string.Empty != _str)
			{
				_name = string.Empty == _name ? _str : _name + " " + _str;
			}
		}
		return _name;
	}

	/// <summary>
	/// The class's icon: the scene's class icons run in e_obj_class order.
	/// </summary>
	public string get_class_icon()
	{
		return mgr_gui.singleton.m_lst_obj_class_icon[(int)info_class];
	}
}
