using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The skills by id.
/// </summary>
public class table_skill : MonoBehaviour
{
	public Dictionary<int, info_skill> _dic_info = new Dictionary<int, info_skill>();

	private static table_skill m_singleton = null;

	public static table_skill singleton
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

	public info_skill find_data(int p_id)
	{
		info_skill _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
