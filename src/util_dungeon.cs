/*
 * Turns local map table rows into a tree of dungeon data and answers questions about it from the
 * current user's quest state. A dungeon_group keys each dungeon_act by its normal map id. Each act
 * holds a normal and a hard dungeon_act_difficulty, and each difficulty pairs its repeat quest
 * slots with scenario slots by position into dungeon_local_map_slot_info entries. Each
 * dungeon_slot_info loads its quest, scene and episode rows from singleton tables when set_data
 * runs, but reads open and cleared state from FenteRio.web.singleton's user info on every call, so
 * results follow the latest server data. The static helpers use those slots to find how far the
 * user has unlocked, to list enemies, to read entry costs and to open the right entry panel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZENVOVIA;

public class util_dungeon
{
	/// <summary>
	/// Lookups log an error and return instead of throwing, so a duplicate add is dropped and a
	/// missing key yields null.
	/// </summary>
	public class dungeon_group
	{
		/// <summary>
		/// Each key equals its value's get_normal_dungeon_index(), which is the info_id of the
		/// normal-difficulty map row.
		/// </summary>
		public Dictionary<int, dungeon_act> _local_map_dungeon_act_list = new Dictionary<int, dungeon_act>();

		public void add_dungeon_act(dungeon_act p_dungeon_act)
		{
			// When the key is a duplicate, the first act stays and the new one is discarded after
			// the error is logged.
			if (this._local_map_dungeon_act_list.ContainsKey(p_dungeon_act.get_normal_dungeon_index()))
			{
				log_reporter.ReportError("key already exist.");
				return;
			}
			this._local_map_dungeon_act_list.Add(p_dungeon_act.get_normal_dungeon_index(), p_dungeon_act);
		}

		/// <summary>
		/// Returns null for an unknown index, so callers must check for null before use.
		/// </summary>
		public dungeon_act get_dungeon_act(int p_normal_index)
		{
			if (!this._local_map_dungeon_act_list.ContainsKey(p_normal_index))
			{
				log_reporter.ReportError("key doesnot exist.");
				return null;
			}
			return this._local_map_dungeon_act_list[p_normal_index];
		}

		public int get_number_of_dungeon_acts()
		{
			return this._local_map_dungeon_act_list.Count;
		}

		/// <summary>
		/// Searches only normal-difficulty slots, in the dictionary's enumeration order, and
		/// returns the first match. Within a pair the repeat slot is tested before the scenario
		/// slot, so a quest id in both resolves to the repeat slot. Returns null when nothing
		/// matches.
		/// </summary>
		public dungeon_slot_info find_dungeon_slot_info__by_quest_index(int p_quest_index)
		{
			using (Dictionary<int, dungeon_act>.ValueCollection.Enumerator enumerator = this._local_map_dungeon_act_list.Values.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					dungeon_act current = enumerator.Current;
					for (int i = 0; i < current._normal_act._local_map_slot_info_list.Count; i++)
					{
						dungeon_local_map_slot_info dungeon_local_map_slot_info = current._normal_act._local_map_slot_info_list[i];
						if (dungeon_local_map_slot_info != null)
						{
							// Every pair that dungeon_act_difficulty.set_data builds has a repeat
							// slot whose quest row was found, so only the scenario slot is
							// null-checked.
							if (dungeon_local_map_slot_info._repeat_slot_info.get_quest_index() == p_quest_index)
							{
								return dungeon_local_map_slot_info._repeat_slot_info;
							}
							if (dungeon_local_map_slot_info._scenario_slot_info != null && dungeon_local_map_slot_info._scenario_slot_info.get_quest_index() == p_quest_index)
							{
								return dungeon_local_map_slot_info._scenario_slot_info;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Runs the same search and match order as find_dungeon_slot_info__by_quest_index, but
		/// returns the pair that holds the match instead of the single slot.
		/// </summary>
		public dungeon_local_map_slot_info find_dungeon_local_map_slot_info__by_quest_index(int p_quest_index)
		{
			using (Dictionary<int, dungeon_act>.ValueCollection.Enumerator enumerator = this._local_map_dungeon_act_list.Values.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					dungeon_act current = enumerator.Current;
					for (int i = 0; i < current._normal_act._local_map_slot_info_list.Count; i++)
					{
						dungeon_local_map_slot_info dungeon_local_map_slot_info = current._normal_act._local_map_slot_info_list[i];
						if (dungeon_local_map_slot_info != null)
						{
							if (dungeon_local_map_slot_info._repeat_slot_info.get_quest_index() == p_quest_index)
							{
								return dungeon_local_map_slot_info;
							}
							if (dungeon_local_map_slot_info._scenario_slot_info != null && dungeon_local_map_slot_info._scenario_slot_info.get_quest_index() == p_quest_index)
							{
								return dungeon_local_map_slot_info;
							}
						}
					}
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Both difficulties are created in the constructor, so get_dungeon_act_difficulty returns a
	/// non-null object for normal and hard even when no hard row was supplied. In that case the
	/// hard object has no slots.
	/// </summary>
	public class dungeon_act
	{
		private int _normal_dungeon_index;

		public dungeon_act_difficulty _normal_act;

		public dungeon_act_difficulty _hard_act;

		public dungeon_act()
		{
			this._normal_act = new dungeon_act_difficulty();
			this._hard_act = new dungeon_act_difficulty();
		}

		/// <summary>
		/// The normal row is required, because its info_id becomes the group key. The hard row may
		/// be null. Getters that read the hard map row work only after a non-null hard row was
		/// given here.
		/// </summary>
		public void set_data(info_local_map p_info_local_map__normal, info_local_map p_info_local_map__hard)
		{
			this._normal_dungeon_index = p_info_local_map__normal.info_id;
			this._normal_act.set_data(p_info_local_map__normal);
			if (p_info_local_map__hard != null)
			{
				this._hard_act.set_data(p_info_local_map__hard);
			}
		}

		public int get_normal_dungeon_index()
		{
			return this._normal_dungeon_index;
		}

		/// <summary>
		/// Any enum value other than normal or hard yields 0.
		/// </summary>
		public int get_resource_id(util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty p_difficuly)
		{
			switch (p_difficuly)
			{
			case util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty.normal:
				return this._normal_act.get_resource_id();
			case util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty.hard:
				return this._hard_act.get_resource_id();
			default:
				return 0;
			}
		}

		/// <summary>
		/// Any enum value other than normal or hard yields an empty string.
		/// </summary>
		public string get_prefab_name(util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty p_difficuly)
		{
			switch (p_difficuly)
			{
			case util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty.normal:
				return this._normal_act.get_prefab_name();
			case util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty.hard:
				return this._hard_act.get_prefab_name();
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Any enum value other than normal or hard yields null.
		/// </summary>
		public dungeon_act_difficulty get_dungeon_act_difficulty(util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty p_difficuly)
		{
			switch (p_difficuly)
			{
			case util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty.normal:
				return this._normal_act;
			case util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty.hard:
				return this._hard_act;
			default:
				return null;
			}
		}
	}

	/// <summary>
	/// Holds one map row and the ordered list of slot pairs built from it. The pair list is filled
	/// only by set_data.
	/// </summary>
	public class dungeon_act_difficulty
	{
		private info_local_map _info_local_map;

		public List<dungeon_local_map_slot_info> _local_map_slot_info_list = new List<dungeon_local_map_slot_info>();

		private util_dungeon.e_dungeon_difficulty _dungeon_difficulty;

		/// <summary>
		/// Marks only the scenario slot of the first pair. It does nothing when the list is empty
		/// or the first pair has no scenario slot. Call it after set_data, because
		/// dungeon_slot_info.set_data clears the flag.
		/// </summary>
		public void set_first_quest()
		{
			if (this._local_map_slot_info_list.Count <= 0)
			{
				return;
			}
			this._local_map_slot_info_list[0].set_first_quest();
		}

		/// <summary>
		/// Each call appends to the pair list without clearing it first. Ids of 0 or less are
		/// skipped. A repeat id is also skipped when its quest row is missing or its slot fails to
		/// load. Pairing uses positions after this filtering, and one pair is made for each repeat
		/// slot that survives. Example: repeat ids [10, 0, 12] and scenario ids [20, 21] give the
		/// pairs (10, 20) and (12, 21). Scenario slots beyond the repeat count are dropped.
		/// </summary>
		public void set_data(info_local_map p_info_local_map)
		{
			// Must be stored before the loops, because get_info_local_map_id reads it for every
			// slot built below.
			this._info_local_map = p_info_local_map;
			List<dungeon_slot_info> list = new List<dungeon_slot_info>();
			List<dungeon_slot_info> list2 = new List<dungeon_slot_info>();
			for (int i = 0; i < p_info_local_map.info_repeat_quest_id_list.Length; i++)
			{
				int num = p_info_local_map.info_repeat_quest_id_list[i];
				if (num > 0)
				{
					info_quest info_quest = table_quest.singleton.find_quest(num);
					if (info_quest != null)
					{
						dungeon_slot_info dungeon_slot_info = new dungeon_slot_info();
						// The repeat slot takes its quest type from the quest table. Every
						// scenario slot below is typed EVENT_SCENE, whatever its table type is.
						if (dungeon_slot_info.set_data(this.get_info_local_map_id(), num, info_quest.info_quest_type))
						{
							list.Add(dungeon_slot_info);
						}
					}
				}
			}
			for (int j = 0; j < p_info_local_map.info_scenario_quest_id_list.Length; j++)
			{
				int num2 = p_info_local_map.info_scenario_quest_id_list[j];
				if (num2 > 0)
				{
					dungeon_slot_info dungeon_slot_info2 = new dungeon_slot_info();
					if (dungeon_slot_info2.set_data(this.get_info_local_map_id(), num2, e_quest_type.EVENT_SCENE))
					{
						list2.Add(dungeon_slot_info2);
					}
				}
			}
			for (int k = 0; k < list.Count; k++)
			{
				dungeon_slot_info dungeon_slot_info3 = list[k];
				dungeon_slot_info dungeon_slot_info4 = null;
				// A pair past the end of the scenario list gets a null scenario slot.
				if (k < list2.Count)
				{
					dungeon_slot_info4 = list2[k];
				}
				e_quest_type quest_type = dungeon_slot_info3.get_quest_type();
				// For an episode repeat slot, the paired scenario slot's scene takes the repeat
				// scene's episode id. The value is written into the scene_info object that the
				// scenario slot holds.
				if (quest_type == e_quest_type.EPISODE_QUEST && dungeon_slot_info4 != null)
				{
					scene_info scene_info = dungeon_slot_info3.get_scene_info();
					if (scene_info != null)
					{
						scene_info scene_info2 = dungeon_slot_info4.get_scene_info();
						if (scene_info2 != null)
						{
							scene_info2._episode_id = scene_info._episode_id;
						}
					}
				}
				dungeon_local_map_slot_info dungeon_local_map_slot_info = new dungeon_local_map_slot_info();
				// The id stored as the act index here and in each slot is the map row's info_id.
				dungeon_local_map_slot_info.set_data(this.get_info_local_map_id(), dungeon_slot_info4, dungeon_slot_info3);
				this._local_map_slot_info_list.Add(dungeon_local_map_slot_info);
			}
		}

		public int get_info_local_map_id()
		{
			return this._info_local_map.info_id;
		}

		public string get_prefab_name()
		{
			return this._info_local_map.info_name;
		}

		public int get_resource_id()
		{
			return this._info_local_map.info_resource_id;
		}

		public string get_title()
		{
			return table_string.singleton.get_string_by_key(this._info_local_map.info_title_id);
		}

		public int get_number_of_dungeon_slot()
		{
			return this._local_map_slot_info_list.Count;
		}

		public dungeon_local_map_slot_info get_local_map_slot_info(int p_index)
		{
			// There is no bounds check. An index outside 0 to Count-1 throws
			// ArgumentOutOfRangeException from the List indexer.
			return this._local_map_slot_info_list[p_index];
		}
	}

	/// <summary>
	/// Pairs a repeat slot with an optional scenario slot on the same map position. The scenario
	/// slot is null when the map had fewer scenario entries than repeat entries.
	/// </summary>
	public class dungeon_local_map_slot_info
	{
		public int _dungeon_act_index;

		public dungeon_slot_info _scenario_slot_info;

		public dungeon_slot_info _repeat_slot_info;

		public void set_first_quest()
		{
			if (this._scenario_slot_info != null)
			{
				this._scenario_slot_info.set_first_quest();
			}
		}

		public void set_data(int p_dungeon_act_id, dungeon_slot_info p_scenario_slot_info, dungeon_slot_info p_repeat_slot_info)
		{
			this._dungeon_act_index = p_dungeon_act_id;
			this._scenario_slot_info = p_scenario_slot_info;
			this._repeat_slot_info = p_repeat_slot_info;
		}

		/// <summary>
		/// Offers the scenario quest until it is cleared, then falls back to the repeat quest. With
		/// no scenario slot, the repeat quest is returned.
		/// </summary>
		public dungeon_slot_info get_current_dungeon_slot_info()
		{
			if (this._scenario_slot_info != null && !this._scenario_slot_info.is_cleared())
			{
				return this._scenario_slot_info;
			}
			return this._repeat_slot_info;
		}

		/// <summary>
		/// The state depends only on the scenario slot. Cleared is tested before opened, so a
		/// cleared scenario reports cleared even though it is also open. A pair with no scenario
		/// slot is always closed, whatever its repeat slot's state.
		/// </summary>
		public util_dungeon.dungeon_local_map_slot_info.e_local_map_slot_state get_state()
		{
			if (this._scenario_slot_info != null && this._scenario_slot_info.is_cleared())
			{
				return util_dungeon.dungeon_local_map_slot_info.e_local_map_slot_state.cleared;
			}
			if (this._scenario_slot_info != null && this._scenario_slot_info.is_opened())
			{
				return util_dungeon.dungeon_local_map_slot_info.e_local_map_slot_state.scenario_opened;
			}
			return util_dungeon.dungeon_local_map_slot_info.e_local_map_slot_state.closed;
		}

		public enum e_local_map_slot_state
		{
			closed,
			scenario_opened,
			cleared
		}
	}

	/// <summary>
	/// Resolves one quest entry into its quest, scene and episode rows. Opponent and crusader data
	/// are attached only through the setters below.
	/// </summary>
	public class dungeon_slot_info
	{
		private e_quest_type _quest_type;

		private int _dungeon_act_index;

		private info_quest _info_quest;

		private scene_info _scene_info;

		private FenteRio.user_info _opponent_user_info;

		private info_episode _info_episode;
        private FenteRio.st_crusader _st_crusader;

		private bool _is_first_quest;

        public FenteRio.st_crusader get_st_crusader()
        {
            return _st_crusader;
        }
        
		/// <summary>
		/// A quest index of 0 returns true after storing only the act index, so the other fields
		/// keep their earlier values. If the scene lookup fails, the method returns false with the
		/// new quest row and type already stored. On success it clears the first-quest flag.
		/// </summary>
		public bool set_data(int p_dungeon_act_index, int p_quest_index, e_quest_type p_quest_type)
		{
			this._dungeon_act_index = p_dungeon_act_index;
			if (p_quest_index == 0)
			{
				return true;
			}
			this._info_quest = table_quest.singleton.find_quest(p_quest_index);
			if (this._info_quest == null)
			{
				log_reporter.ReportError("[기획팀체크] info_quest가 없습니다. quest id = " + p_quest_index);
				return false;
			}
			this._quest_type = p_quest_type;
			// PVP, team PVP and crusader quests load no scene row, so _scene_info keeps its
			// earlier value (null on a new object).
			if (p_quest_type != ZENVOVIA.e_quest_type.USER_PVP &&
                p_quest_type != ZENVOVIA.e_quest_type.USER_TPVP && p_quest_type != ZENVOVIA.e_quest_type.CRUSADER_QUEST)
			{
				this._scene_info = table_scene.singleton.find_info(this._info_quest.info_scene_id);
				if (this._scene_info == null)
				{
					log_reporter.ReportError(string.Concat(new object[]
					{
						"[기획팀체크] scene_info가 없습니다. quest id = ",
						p_quest_index,
						" scene id = ",
						this._info_quest.info_scene_id
					}));
					return false;
				}
			}
			this._is_first_quest = false;
			this.set_data__episode();
			return true;
		}

		public int get_dungeon_act_index()
		{
			return this._dungeon_act_index;
		}

		public void set_info__user_info_for_pvp(FenteRio.user_info p_opponent_user_info)
		{
			this._opponent_user_info = p_opponent_user_info;
		}
        public void set_info__user_info_for_tpvp(FenteRio.user_info p_opponent_user_info)
        {
            this._opponent_user_info = p_opponent_user_info;
        }

        public void set_info__user_info_for_crusader(FenteRio.user_info p_opponent_user_info, FenteRio.st_crusader p_st_crusader)
        {
            this._opponent_user_info = p_opponent_user_info;
            this._st_crusader = p_st_crusader;
        }
        
		public FenteRio.user_info get_opponent_user_info()
		{
			return this._opponent_user_info;
		}

		public void set_info_episode(info_episode p_info_episode)
		{
			this._info_episode = p_info_episode;
		}

		/// <summary>
		/// Builds the slot from a scene instead of a quest id. The act index comes from whichever
		/// slot mgr_dungeon_map finds for the scene's quest, or is -1 if none is found. If the
		/// quest row is missing, the method returns with the scene and act index stored but the
		/// quest type unchanged.
		/// </summary>
		public void set_info__scene_info(scene_info p_scene_info)
		{
			int dungeon_act_index = -1;
			util_dungeon.dungeon_slot_info dungeon_slot_info = mgr_dungeon_map.singleton.find_dungeon_slot_info(p_scene_info.info_quest_id);
			if (dungeon_slot_info != null)
			{
				dungeon_act_index = dungeon_slot_info.get_dungeon_act_index();
			}
			this._dungeon_act_index = dungeon_act_index;
			this._scene_info = p_scene_info;
			this._info_quest = table_quest.singleton.find_quest(this._scene_info.info_quest_id);
			if (this._info_quest == null)
			{
				log_reporter.ReportError("[기획팀체크] info_quest가 없습니다. quest id = " + this._scene_info.info_quest_id);
				return;
			}
			// The quest type is taken from the scene's large category, not from the quest table.
			this._quest_type = this._scene_info.info_large_category;
			this.set_data__episode();
		}

		/// <summary>
		/// Only episode quests load an episode row, and they read _scene_info, so the scene must be
		/// set first. When the lookup fails, _info_episode becomes null and an error is logged.
		/// </summary>
		private void set_data__episode()
		{
			if (this._quest_type == ZENVOVIA.e_quest_type.EPISODE_QUEST)
			{
				this._info_episode = table_episode.singleton.find_info_episode(this._scene_info._episode_id);
				if (this._info_episode == null)
				{
					log_reporter.ReportError("[기획팀체크] info_episode가 없습니다. quest id = " + this._scene_info.info_quest_id);
				}
			}
		}

		/// <summary>
		/// Non-episode quests and episode groups that are not found both yield 0. Episode quests
		/// need _info_episode to be non-null here.
		/// </summary>
		public int get_episode_consume_item_id()
		{
			if (this._quest_type != ZENVOVIA.e_quest_type.EPISODE_QUEST)
			{
				return 0;
			}
			info_episode_group episode_group_by_key = table_episode.singleton.get_episode_group_by_key(this._info_episode.info_package_id);
			if (episode_group_by_key == null)
			{
				return 0;
			}
			return episode_group_by_key.info_value_consume;
		}

		/// <summary>
		/// The result of set_data is ignored. For episode quests, the episode passed in replaces
		/// the one that set_data__episode loaded. If set_data failed before storing the new type,
		/// the check uses the old type.
		/// </summary>
		public void update_data(int p_dungeon_act_index, int p_quest_index, e_quest_type p_quest_type, info_episode p_info_episode)
		{
			this.set_data(p_dungeon_act_index, p_quest_index, p_quest_type);
			if (this._quest_type == ZENVOVIA.e_quest_type.EPISODE_QUEST)
			{
				this._info_episode = p_info_episode;
			}
		}

		/// <summary>
		/// The type and episode are stored before any lookup, so they stay set even when this
		/// returns false. _scene_info changes only on success.
		/// </summary>
		public bool set_info__episode_info(info_episode p_info_episode)
		{
			this._quest_type = ZENVOVIA.e_quest_type.EPISODE_QUEST;
			this._info_episode = p_info_episode;
			this._info_quest = table_quest.singleton.find_quest(p_info_episode.info_quest_id);
			if (this._info_quest == null)
			{
				log_reporter.ReportError(string.Format("[기획팀체크] can't find quest info. index:{0}.", p_info_episode.info_quest_id));
				return false;
			}
			int num = this._info_quest.info_scene_id;
			scene_info scene_info = table_scene.singleton.find_info(num);
			if (scene_info == null)
			{
				log_reporter.ReportError(string.Format("[기획팀체크] can't find scene info. index:{0}.", num));
				return false;
			}
			// is_cleared runs with the type just set to episode, so it checks whether the
			// episode's own quest id is in the completed list.
			bool flag = this.is_cleared();
			if (!flag)
			{
				info_local_map info_local_map = table_local_map.singleton.get_info_local_map(scene_info.info_medium_category);
				if (info_local_map != null)
				{
					// For an uncleared episode quest, the quest is swapped for the scenario quest
					// at the same raw array position in its map row. Example: repeat [101, 102,
					// 103] and scenario [201, 202, 203] with quest 102 give index 1, then quest
					// 202 and its scene. If the quest is not in the repeat list, the episode quest
					// stays.
					int num2 = Array.FindIndex<int>(info_local_map.info_repeat_quest_id_list, (int id) => id == this._info_quest.info_id);
					if (num2 != -1)
					{
						int info_id = info_local_map.info_scenario_quest_id_list[num2];
						this._info_quest = table_quest.singleton.find_quest(info_id);
						if (this._info_quest == null)
						{
							log_reporter.ReportError(string.Format("[기획팀체크] can't find quest info. index:{0}.", info_id));
							return false;
						}
						num = this._info_quest.info_scene_id;
						scene_info = table_scene.singleton.find_info(num);
						if (scene_info == null)
						{
							log_reporter.ReportError(string.Format("[기획팀체크] can't find scene info. index:{0}.", num));
							return false;
						}
					}
				}
			}
			this._scene_info = scene_info;
			return true;
		}

		public void set_first_quest()
		{
			this._is_first_quest = true;
		}

		public scene_info get_scene_info()
		{
			return this._scene_info;
		}

		public info_quest get_info_quest()
		{
			return this._info_quest;
		}

		/// <summary>
		/// Reads the quest row, so it needs a slot whose quest lookup succeeded.
		/// </summary>
		public int get_quest_index()
		{
			return this._info_quest.info_id;
		}

		/// <summary>
		/// Returns the quest's info_value_consume field.
		/// </summary>
		public int get_mem_id()
		{
			return this._info_quest.info_value_consume;
		}

		public e_quest_type get_quest_type()
		{
			return this._quest_type;
		}

		public info_episode get_info_episode()
		{
			return this._info_episode;
		}

		/// <summary>
		/// Each quest family uses its own rule. Any other type, such as PVP or crusader, logs an
		/// error and returns false.
		/// </summary>
		public bool is_opened()
		{
			switch (this._quest_type)
			{
			case e_quest_type.REPEAT_QUEST:
				return this.is_repeat_quest_opened();
			case e_quest_type.SCENARIO_QUEST:
			case e_quest_type.EVENT_SCENE:
			case e_quest_type.EPISODE_QUEST:
				return this.is_scenario_quest_opened();
			case e_quest_type.TRIAL_QUEST:
				// Example: with a constant of 20, a user at level 19 gets false without the trial
				// check running. At level 20 the result comes from util_trial.
				int constant = (int)table_common.singleton.get_constant(ZENVOVIA.e_constant.CONSTANT_TRIALS_OPEN_LEVEL);
				int num = util_user_data.get_current_user_level();
				if (num < constant)
				{
					return false;
				}
				return this.is_trial_quest_opened();
			}
			log_reporter.ReportError("not implemented case. _quest_type = " + this._quest_type);
			return false;
		}

		/// <summary>
		/// The first-quest flag opens the slot at once. Otherwise the slot is open when it has no
		/// prerequisite (0), when its prerequisite is in the completed list, or when its own id is
		/// in the open list. Example: a prerequisite of 5 with 5 completed means open.
		/// </summary>
		private bool is_scenario_quest_opened()
		{
			if (this._is_first_quest)
			{
				return true;
			}
			FenteRio.quest_info quest_info = FenteRio.web.singleton._user_info.get_quest_info();
			bool flag = false;
			if (this._info_quest.info_request_quest == 0)
			{
				flag = true;
			}
			if (!flag)
			{
				flag = quest_info._completed_idx_list.Contains((uint)this._info_quest.info_request_quest);
			}
			if (!flag)
			{
				flag = quest_info._open_idx_list.Contains((uint)this._info_quest.info_id);
			}
			return flag;
		}

		/// <summary>
		/// Applies the same three checks as the scenario rule, without the first-quest shortcut.
		/// </summary>
		private bool is_repeat_quest_opened()
		{
			FenteRio.quest_info quest_info = FenteRio.web.singleton._user_info.get_quest_info();
			bool flag = false;
			if (this._info_quest.info_request_quest == 0)
			{
				flag = true;
			}
			if (!flag)
			{
				flag = quest_info._completed_idx_list.Contains((uint)this._info_quest.info_request_quest);
			}
			if (!flag)
			{
				flag = quest_info._open_idx_list.Contains((uint)this._info_quest.info_id);
			}
			return flag;
		}

		private bool is_trial_quest_opened()
		{
			return util_trial.is_opened(this._scene_info);
		}

		/// <summary>
		/// Trial quests and every other type outside the three cases log an error and count as not
		/// cleared.
		/// </summary>
		public bool is_cleared()
		{
			switch (this._quest_type)
			{
			case e_quest_type.REPEAT_QUEST:
				return this.is_repeat_quest_cleared();
			case e_quest_type.SCENARIO_QUEST:
			case e_quest_type.EVENT_SCENE:
			case e_quest_type.EPISODE_QUEST:
				return this.is_scenario_quest_cleared();
			}
			log_reporter.ReportError("not implemented case. quest_type = " + this._quest_type);
			return false;
		}

		/// <summary>
		/// A scenario quest is cleared only when its own id is in the completed list.
		/// </summary>
		private bool is_scenario_quest_cleared()
		{
			FenteRio.quest_info quest_info = FenteRio.web.singleton._user_info.get_quest_info();
			bool flag = false;
			if (!flag)
			{
				flag = quest_info._completed_idx_list.Contains((uint)this._info_quest.info_id);
			}
			return flag;
		}

		/// <summary>
		/// A repeat quest with no prerequisite counts as cleared even if its own id was never
		/// completed. Otherwise its own id must be in the completed list.
		/// </summary>
		private bool is_repeat_quest_cleared()
		{
			FenteRio.quest_info quest_info = FenteRio.web.singleton._user_info.get_quest_info();
			bool flag = false;
			if (this._info_quest.info_request_quest == 0)
			{
				flag = true;
			}
			if (!flag)
			{
				flag = quest_info._completed_idx_list.Contains((uint)this._info_quest.info_id);
			}
			return flag;
		}

		/// <summary>
		/// The held count and the id handed back are the episode group's consume item; the cost is
		/// the quest's info_value2. A missing item counts as 0 held. Example: a cost of 3 against 2
		/// held returns false.
		/// </summary>
		public bool has_enough_cost_for_episode_dungeon(ref int p_consume_item_id, ref int p_cost)
		{
			int p_number_of_torarium = 0;
			int num = 0;
			int num2 = 0;
			// Only the consume-item count (info_value2) is used here. If the quest or quest info
			// lookup fails, the count stays 0 and the check passes.
			util_dungeon.get_scene_enter_resources(this, ref p_number_of_torarium, ref num, ref num2);
			uint num3 = 0u;
			FenteRio.st_consume_item st_consume_item = FenteRio.web.singleton._user_info.get_st_consume_item((uint)this.get_episode_consume_item_id());
			if (st_consume_item != null)
			{
				num3 = (uint)st_consume_item._count;
			}
			p_consume_item_id = this.get_episode_consume_item_id();
			p_cost = num;
			// The int cost is compared as a long against the unsigned count, so counts above
			// int.MaxValue do not wrap around.
			return num <= (long)((ulong)num3);
		}

		/// <summary>
		/// Stamina (info_value) is checked before the memory piece (info_value2 of the episode
		/// group's item), and only the first shortfall is reported. The lack type is written only
		/// when the caller passes a non-null string. The memory piece id is written only for a
		/// memory shortfall.
		/// </summary>
		public bool has_enough_cost(ref string p_lack_cost_type, ref int p_memory_piece_id, ref int p_needed_cost_amount)
		{
			int p_number_of_torarium = 0;
			int num = 0;
			int p_consume_item_id = 0;
			util_dungeon.get_scene_enter_resources(this, ref p_number_of_torarium, ref num, ref p_consume_item_id);
			if (!util_user_cost.has_enough_stamina(p_number_of_torarium))
			{
				if (p_lack_cost_type != null)
				{
					p_lack_cost_type = Constant.Logic._cost_type__stamina;
				}
				p_needed_cost_amount = p_number_of_torarium;
				return false;
			}
			int episode_consume_item_id = this.get_episode_consume_item_id();
			if (!util_user_cost.has_enough_memorypiece(episode_consume_item_id, num))
			{
				if (p_lack_cost_type != null)
				{
					p_lack_cost_type = Constant.Logic._cost_type__memory;
				}
				p_memory_piece_id = episode_consume_item_id;
				p_needed_cost_amount = num;
				return false;
			}
			return true;
		}

		public bool has_enough_cost__with_msgbox()
		{
			// Starts as an empty string rather than null, so has_enough_cost writes the lack type
			// back.
			string p_lack_cost_type = string.Empty;
			int p_memory_piece_id = 0;
			int p_needed_cost_amount = 0;
			if (!this.has_enough_cost(ref p_lack_cost_type, ref p_memory_piece_id, ref p_needed_cost_amount))
			{
				int depth = mgr_gui.singleton.get_popup_depth_front(20);
				string costname = string.Empty;
				// A memory shortfall is named from the consume item table, and a missing item
				// leaves the name empty. Other shortfalls use the GUI cost-type string.
				if (string.Compare(p_lack_cost_type, Constant.Logic._cost_type__memory) == 0)
				{
					info_consume_item info_consume_item = table_consume_item.singleton.get_info_consume_item(p_memory_piece_id);
					if (info_consume_item != null)
					{
						costname = info_consume_item.get_name();
					}
				}
				else
				{
					costname = mgr_gui.singleton.get_str_costtype(p_lack_cost_type);
				}
				StringBuilder string_builder = mgr_gui.singleton.get_string_builder();
				string_builder.AppendFormat(table_coding_string.singleton.get_coding_string(e_coding_string.MSG_NEED_COST), costname, p_needed_cost_amount.ToString());
				mgr_gui.singleton.request_message_box(string_builder.ToString(), e_ui_msg._e_ok, depth, null, null, null);
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// dungeon_act's methods take util_dungeon_list's difficulty enum, not this one.
	/// </summary>
	public enum e_dungeon_difficulty
	{
		normal,
		hard
	}

	/// <summary>
	/// Returns a zero-based act position but reads acts by keys 1 to N, so key i+1 stands for
	/// position i. Only normal difficulty is checked, and a missing act aborts with 0. The result
	/// is capped at min(N-1, _max_open_local_map-1), and when no closed slot exists it is that cap.
	/// Example: N=8 and a max of 5 give a cap of 4. With N=0 and a positive max the cap is -1,
	/// which is returned.
	/// </summary>
	public static int get_smallest_unlocked_dungeon_act_index()
	{
		int num = 0;
		int num2 = 0;
		int number_of_dungeon_acts = mgr_dungeon_map.singleton.get_number_of_dungeon_acts();
		util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty dungeon_difficuly = util_dungeon_list.dungeon_difficulty.e_dungeon_difficulty.normal;
		bool flag = false;
		for (int i = 0; i < number_of_dungeon_acts; i++)
		{
			util_dungeon.dungeon_act dungeon_act = mgr_dungeon_map.singleton.get_dungeon_act(i + 1);
			if (dungeon_act == null)
			{
				log_reporter.ReportError("dungeon act is null.");
				return 0;
			}
			util_dungeon.dungeon_act_difficulty dungeon_act_difficulty = dungeon_act.get_dungeon_act_difficulty(dungeon_difficuly);
			int number_of_dungeon_slot = dungeon_act_difficulty.get_number_of_dungeon_slot();
			for (int j = 0; j < number_of_dungeon_slot; j++)
			{
				util_dungeon.dungeon_local_map_slot_info local_map_slot_info = dungeon_act_difficulty.get_local_map_slot_info(j);
				util_dungeon.dungeon_local_map_slot_info.e_local_map_slot_state state = local_map_slot_info.get_state();
				if (state == util_dungeon.dungeon_local_map_slot_info.e_local_map_slot_state.closed)
				{
					// The first closed slot ends both loops. num2 holds the index of the act that
					// owns the most recent slot that is not closed. Example: act 0 has slots
					// cleared and opened, act 1 has slot 0 opened and slot 1 closed, so num2
					// becomes 1 and the result is 1. If act 1's first slot were closed, the result
					// would be 0.
					num = num2;
					flag = true;
					break;
				}
				num2 = i;
			}
			if (flag)
			{
				break;
			}
		}
		int num3 = number_of_dungeon_acts - 1;
		if (Constant.Logic._max_open_local_map - 1 < num3)
		{
			num3 = Constant.Logic._max_open_local_map - 1;
		}
		if (!flag)
		{
			num = num3;
		}
		else if (num3 < num)
		{
			num = num3;
		}
		return num;
	}

	/// <summary>
	/// Scans the enemy group backward and returns the enemy row for the last non-zero id. Example:
	/// ids [7, 9, 0, 0] give 9. It returns null when the scene is missing, the quest is an episode,
	/// the group is missing or empty, or every id is 0. find_enemy can also return null.
	/// </summary>
	public static info_enemy get_dungeon_info_enemy_last_index(util_dungeon.dungeon_slot_info p_dungeon_slot_info)
	{
		bool flag = true;
		int p_enemy_id = 0;
		scene_info scene_info = p_dungeon_slot_info.get_scene_info();
		if (scene_info == null)
		{
			log_reporter.ReportError("null == _z_scene_info");
			return null;
		}
		if (p_dungeon_slot_info.get_quest_type() == e_quest_type.EPISODE_QUEST)
		{
			log_reporter.ReportError("dungeon type is EPISODE_QUEST.");
			return null;
		}
		int info_mon_group_id = scene_info.info_mon_group_id;
		info_enemy_group info_enemy_group = table_enemy.singleton.find_enemy_group(info_mon_group_id);
		if (info_enemy_group == null)
		{
			log_reporter.ReportError(string.Format("[기획팀체크] There is no enemy group in table. groud id = {0}", info_mon_group_id));
			flag = false;
		}
		else if (info_enemy_group.info_enemy.Length <= 0)
		{
			log_reporter.ReportError("info_enemy.Length <= 0");
			flag = false;
		}
		if (flag)
		{
			for (int i = info_enemy_group.info_enemy.Length - 1; i >= 0; i--)
			{
				p_enemy_id = info_enemy_group.info_enemy[i];
				if (p_enemy_id != 0)
				{
					break;
				}
			}
		}
		if (p_enemy_id == 0)
		{
			return null;
		}
		return table_enemy.singleton.find_enemy(p_enemy_id);
	}

	/// <summary>
	/// Appends to the caller's lists without clearing them. Each avatar lands in at most one list,
	/// and the first enemy that uses it decides which. Boss types go to the boss list. Zero ids are
	/// skipped, missing enemies are logged, and missing avatars are skipped silently. The slot must
	/// have a scene, because it is read without a null check.
	/// </summary>
	public static void get_dungeon_enemy_info_avatar_list(util_dungeon.dungeon_slot_info p_dungeon_slot_info, ref List<info_avatar> p_enemy_info_avatar_list, ref List<info_avatar> p_boss_info_avatar_list)
	{
		bool flag = true;
		scene_info scene_info = p_dungeon_slot_info.get_scene_info();
		int info_mon_group_id = scene_info.info_mon_group_id;
		info_enemy_group info_enemy_group = table_enemy.singleton.find_enemy_group(info_mon_group_id);
		if (info_enemy_group == null)
		{
			log_reporter.ReportError(string.Format("[기획팀체크] There is no enemy group in table. groud id = {0}", info_mon_group_id));
			flag = false;
		}
		if (flag)
		{
			for (int i = 0; i < info_enemy_group.info_enemy.Length; i++)
			{
				int info_enemy_id = info_enemy_group.info_enemy[i];
				if (info_enemy_id != 0)
				{
					info_enemy info_enemy = table_enemy.singleton.find_enemy(info_enemy_id);
					if (info_enemy == null)
					{
						log_reporter.ReportError(string.Format("There is no info in enemy table. enemy id = {0}.", info_enemy_id));
					}
					else
					{
						int info_avatar_id = info_enemy.info_avatar_id;
						info_avatar info_avatar = table_avatar.singleton.find_avatar(info_avatar_id);
						if (info_avatar != null)
						{
							if (!p_enemy_info_avatar_list.Contains(info_avatar))
							{
								if (!p_boss_info_avatar_list.Contains(info_avatar))
								{
									if (info_enemy.info_enemy_type == ZENVOVIA.e_enemy_type.REPEAT_ACT_BOSS || info_enemy.info_enemy_type == ZENVOVIA.e_enemy_type.REPEAT_STAGE_BOSS)
									{
										p_boss_info_avatar_list.Add(info_avatar);
									}
									else
									{
										p_enemy_info_avatar_list.Add(info_avatar);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	public static void request_dungeon_enter_panel(util_dungeon.dungeon_slot_info p_dungeon_slot_info)
	{
		// The slot is stored as current before dispatch, so it stays set even for types that open
		// no panel.
		mgr_dungeon_map.singleton._current_dungeon_slot_info = p_dungeon_slot_info;
		ZENVOVIA.e_quest_type quest_type = p_dungeon_slot_info.get_quest_type();
		UnityEngine.Debug.Log(quest_type);
		// Most quest types share the team entry panel. Team PVP opens offense-team setup, crusader
		// opens the crusader team setting, and hidden and unknown types only log.
		switch (quest_type)
		{
		case ZENVOVIA.e_quest_type.REPEAT_QUEST:
		case ZENVOVIA.e_quest_type.SCENARIO_QUEST:
		case ZENVOVIA.e_quest_type.EPISODE_QUEST:
		case ZENVOVIA.e_quest_type.WEEKLY_QUEST:
		case ZENVOVIA.e_quest_type.EVENT_QUEST:
		case ZENVOVIA.e_quest_type.TRIAL_QUEST:
		case ZENVOVIA.e_quest_type.INVASION_QUEST:
		case ZENVOVIA.e_quest_type.EVENT_SCENE:
		case ZENVOVIA.e_quest_type.USER_PVP:
			mgr_gui.singleton.request_team_dungeon_enter(p_dungeon_slot_info);
			return;
		case ZENVOVIA.e_quest_type.HIDDEN_QUEST:
			log_reporter.ReportNotImplemented("hidden dungeon is not implemented.");
			return;
		case ZENVOVIA.e_quest_type.USER_TPVP:
			mgr_gui.singleton.request_setting_team_pvp_offense_team(p_dungeon_slot_info);
			return;
		case ZENVOVIA.e_quest_type.CRUSADER_QUEST:
			mgr_gui.singleton.request_team_setting(p_dungeon_slot_info, ui_panel_team_new.e_panel_team_type.set_crusader_team);
			return;
		}
		log_reporter.ReportError("on_click_dungeon_button : unexpected quest type.");
	}

	/// <summary>
	/// Looks up the quest again by the slot's quest id, so the slot needs a loaded quest row. When
	/// the quest row or the user's quest info is missing, the outputs are left as the caller set
	/// them.
	/// </summary>
	public static void get_scene_enter_resources(util_dungeon.dungeon_slot_info p_dungeon_slot_info, ref int p_number_of_torarium, ref int p_number_of_consume_item, ref int p_consume_item_id)
	{
		int quest_index = p_dungeon_slot_info.get_quest_index();
		info_quest info_quest = table_quest.singleton.find_quest(quest_index);
		if (info_quest == null)
		{
			log_reporter.ReportError(string.Format("There is no info quest in table. id = {0}.", quest_index));
			return;
		}
		FenteRio.quest_info quest_info = FenteRio.web.singleton._user_info.get_quest_info();
		if (quest_info == null)
		{
			log_reporter.ReportError("quest info is null.");
			return;
		}
		p_number_of_torarium = info_quest.info_value;
		p_number_of_consume_item = info_quest.info_value2;
		p_consume_item_id = info_quest.info_value_consume;
	}

	/// <summary>
	/// When the consume item is not found, the sprite keeps its current atlas and name.
	/// </summary>
	public static void get_memorypiece_sprite_info(int p_consume_item_id, UISprite p_sprite)
	{
		info_consume_item info_consume_item = table_consume_item.singleton.get_info_consume_item(p_consume_item_id);
		if (info_consume_item != null)
		{
			UIAtlas ui_atlas = mgr_gui.singleton.get_ui_atlas(info_consume_item.info_atlas);
			string info_icon = info_consume_item.info_icon;
			p_sprite.atlas = ui_atlas;
			p_sprite.spriteName = info_icon;
		}
	}

	/// <summary>
	/// The level limit is written only when the quest row exists. Entry is allowed when the user's
	/// level is at least the limit. Example: a limit of 15 at level 15 returns true.
	/// </summary>
	public static bool is_able_to_enter__with_play_level(int p_quest_id, ref int p_level_limit)
	{
		info_quest info_quest = table_quest.singleton.find_quest(p_quest_id);
		if (info_quest == null)
		{
			log_reporter.ReportError("is_able_to_enter__with_play_level failed. can't find info_quest with quest_id = " + p_quest_id.ToString());
			return false;
		}
		p_level_limit = info_quest.info_able_level;
		int current_user_level = util_user_data.get_current_user_level();
		return info_quest.info_able_level <= current_user_level;
	}
}
