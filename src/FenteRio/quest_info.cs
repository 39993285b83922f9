/*
 * Holds quest progress read from a parsed JSON dictionary: the next epic and tutorial indices, the
 * open and completed quest indices, a grade for each completed quest, and the open episode list
 * ids. The read method fills these fields and the lookup methods answer from them. Completed
 * indices and grades are matched by position in their lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenteRio
{
	public class quest_info
	{
		public uint _epic_idx = 100000;		// 다음 진행할 퀘스트 idx
		public uint _tutorial_idx = 300001; // 다음 실행할 튜토리얼 idx.
		public List<uint> _open_idx_list = new List<uint>();
		public List<uint> _completed_idx_list = new List<uint>();
		public List<e_quest_end_type> _quest_end_type_list = new List<e_quest_end_type>();
		public List<uint> _open_episode_list_id_list = new List<uint>();

		public quest_info()
		{

		}

		/// <summary>
		/// The lists are appended to and never cleared, so each call adds to whatever earlier calls
		/// stored.
		/// </summary>
		public void read(Dictionary<string, object> _dic)
		{
			Debug.Log ("read quest_info");
			// The fallback arguments equal the field initializers.
			_epic_idx = json_dic_parse.parse_uint("epic_idx", _dic, 100000u);
		_tutorial_idx = json_dic_parse.parse_uint("tut_idx", _dic, 300001u);

			List<object> _open_idx_list_or = json_dic_parse.parse_list("open_idxs", _dic);
			if (_open_idx_list_or != null) {
				foreach(object _o in _open_idx_list_or)
				{
					// Each element goes through ToString and uint.Parse, so a non-numeric or
					// negative entry throws.
					_open_idx_list.Add(uint.Parse(_o.ToString()));
				}
			}			
								
			List<object> _complete_idx_list_or = json_dic_parse.parse_list("cmpl_idxs", _dic);
			if (_complete_idx_list_or != null) {
				foreach(object _o in _complete_idx_list_or)
				{
					_completed_idx_list.Add(uint.Parse(_o.ToString()));
				}
			}
			
			List<object> _complete_end_type_list = json_dic_parse.parse_list("cmpl_grades", _dic);
			if (_complete_end_type_list != null && 0 < _complete_end_type_list.Count) {
				foreach(object _o in _complete_end_type_list)
				{
					uint _quest_end_type_int = uint.Parse(_o.ToString());
					// Grade 2 maps to mid and 3 to high. Any other value, including 0 or 1, maps
					// to low.
					switch(_quest_end_type_int)
					{
					case 2:
						_quest_end_type_list.Add(e_quest_end_type.e_succeed_mid);
						break;
					case 3:
						_quest_end_type_list.Add(e_quest_end_type.e_succeed_high);
						break;
					default:
						_quest_end_type_list.Add(e_quest_end_type.e_succeed_low);
						break;
					}
				}
			}

			// Episode ids sit one level down, under the "open_list_ids" key of the "episode"
			// object.
			Dictionary<string, object> _episode_dic = json_dic_parse.parse_dic("episode", _dic);
			if (_episode_dic != null && 0 < _episode_dic.Count) {
				List<object> _episode_list_list = json_dic_parse.parse_list("open_list_ids", _episode_dic);

				if (_episode_list_list != null) {
					foreach(object _o in _episode_list_list)
					{
						_open_episode_list_id_list.Add(uint.Parse(_o.ToString()));
					}
				}
			}
		}

		public e_quest_end_type get_complete_quest_end_type(uint _quest_idx)
		{
			// For example, with completed [100001, 100005] and grades [high], 100005 is at index
			// 1, which is past the end of the grade list, so it reports low. 100002 is absent and
			// reports none.
			int _quest_complete_index = _completed_idx_list.IndexOf(_quest_idx);
			if (_quest_complete_index < 0) {
				return e_quest_end_type.e_none;
			}
			
			if (_quest_end_type_list.Count <= _quest_complete_index) {
				return e_quest_end_type.e_succeed_low;
			}
			
			return _quest_end_type_list[_quest_complete_index];
		}

		public bool is_opend_episode_list_id(uint _episode_list_info_id)
		{
			if (_open_episode_list_id_list == null) {
				return false;
			}

			if (_open_episode_list_id_list.IndexOf(_episode_list_info_id) < 0) {
				return false;
			}

			return true;
		}
	}
}
