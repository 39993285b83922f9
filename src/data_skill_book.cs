/*
 * Holds unlocked skills by integer id.
 */
using UnityEngine;
using System.Collections.Generic;

public class data_skill_book {

	public Dictionary<int ,storage_skill> _dic_skill = new Dictionary<int, storage_skill>();



	public storage_skill get_skill(int p_id)
	{
		if( false == _dic_skill.ContainsKey(p_id))
		{
			return null;
		}

		return _dic_skill[p_id];
	}


	public void add_skill(int p_id , storage_skill p_skill)
	{
		// A new id is marked open and stored as given; a known id only takes the new level.
		if( false == _dic_skill.ContainsKey(p_id))
		{
			p_skill._b_open = true;
			_dic_skill.Add(p_id , p_skill );
		}
		else
		{
			storage_skill temp = _dic_skill[p_id];
			temp._level = p_skill._level;
			
		}
	}
}
