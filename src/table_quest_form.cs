using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest forms by id.
/// </summary>
public class table_quest_form : MonoBehaviour
{
	public Dictionary<int, info_quest_form> _dic_info = new Dictionary<int, info_quest_form>();

	private static table_quest_form m_singleton = null;

	public static table_quest_form singleton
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

	public info_quest_form find_quest_form(int p_id)
	{
		info_quest_form _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
