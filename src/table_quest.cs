using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quests by id.
/// </summary>
public class table_quest : MonoBehaviour
{
	public Dictionary<int, info_quest> _dic_info = new Dictionary<int, info_quest>();

	private static table_quest m_singleton = null;

	public static table_quest singleton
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

	public info_quest find_quest(int p_id)
	{
		info_quest _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
