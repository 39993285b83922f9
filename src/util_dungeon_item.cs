/*
 * Gathers the rewards a dungeon scene can give into two caller-supplied holders: one for avatar
 * ids, and one for item ids, consumable ids, coin values and a pass ticket count.
 * get_dungeon_reward_data looks up the scene's quest and reward group in table singletons and
 * sorts each group entry by drop type. For the item_from reward type, it also walks the reward
 * packages and expands each gachapon drop through get_reward_info__gachapon and
 * add_dungeon_reward_list. The holders are only appended to, so reusing them across calls
 * accumulates entries.
 */
using System.Collections.Generic;

public class util_dungeon_item
{
	public util_dungeon_item()
	{
	}

	/// <summary>
	/// The quest lookup only checks that the quest exists. A missing quest or reward group is
	/// logged and the method returns before touching either holder.
	/// </summary>
	public static void get_dungeon_reward_data(util_dungeon_item.e_dungeon_reward_type p_dungeon_reward_type, scene_info p_scene_info, ref util_dungeon_item.reward_avatar_list p_reward_avatar_list, ref util_dungeon_item.reward_item_list p_reward_item_list)
	{
		int infoQuestId = p_scene_info.info_quest_id;
		info_quest info_quest1 = table_quest.singleton.find_quest(infoQuestId);
		if (info_quest1 == null)
		{
			log_reporter.ReportError(string.Format("fail to open reward list. quest is null. quest id = {0}.", infoQuestId));
			return;
		}
		info_reward_group info_reward_group1 = table_reward.singleton.find_group_data(p_scene_info.info_reward);
		if (info_reward_group1 == null)
		{
			log_reporter.ReportError(string.Format("can't find info_reward_group. id = {0}.", p_scene_info.info_reward));
			return;
		}
		// Indexes _list_info_drop_type with the same i as _list_info_reward_id, so both lists must
		// be at least as long as the id list. Example: ids [5, 3] with types [ITEM, PASS_TICKET]
		// adds 5 to the item list and raises the pass ticket count by 3.
		for (int i = 0; i < info_reward_group1._list_info_reward_id.Count; i++)
		{
			ZENVOVIA.e_package_drop _list_info_drop_typeItem = info_reward_group1._list_info_drop_type[i];
			switch (_list_info_drop_typeItem)
			{
				// Gachapon entries in the group itself add nothing. Gachapon expansion happens
				// only through the package walk below.
				case ZENVOVIA.e_package_drop.GACHAPON:
					break;
				case ZENVOVIA.e_package_drop.AVATAR:
				{
					p_reward_avatar_list._info_avatar_index_list.Add(info_reward_group1._list_info_reward_id[i]);
					break;
				}
				case ZENVOVIA.e_package_drop.ITEM:
				{
					p_reward_item_list._info_item_index_list.Add(info_reward_group1._list_info_reward_id[i]);
					break;
				}
				case ZENVOVIA.e_package_drop.PASS_TICKET:
				{
					// reward_item_list is a class, so this local refers to the same object and the
					// sum lands in the caller's holder. For this drop type the reward id is used
					// as a count.
					reward_item_list numberOfPassticket = p_reward_item_list;
					numberOfPassticket._number_of_passticket = numberOfPassticket._number_of_passticket + info_reward_group1._list_info_reward_id[i];
					break;
				}
				case ZENVOVIA.e_package_drop.CONSUME:
				{
					p_reward_item_list._info_consume_index_list.Add(info_reward_group1._list_info_reward_id[i]);
					break;
				}
				case ZENVOVIA.e_package_drop.COIN:
				{
					p_reward_item_list._info_coin_value_list.Add(info_reward_group1._list_info_reward_id[i]);
					break;
				}
				default:
				{
					// Drop types without a case are ignored without logging.
					continue;
				}
			}
		}
		// Any value other than item_from, including dungeon_ready, stops after the group entries.
		if (p_dungeon_reward_type != util_dungeon_item.e_dungeon_reward_type.item_from)
		{
			return;
		}
		else
		{
			// Uses the same info_reward id as the group lookup. If there is no entry, the method
			// returns silently and keeps the group entries already added.
			info_reward_normal info_reward_normal1 = table_reward.singleton.find_data(p_scene_info.info_reward);
			if (info_reward_normal1 == null)
			{
				return;
			}
			int infoConfirm = info_reward_normal1.info_confirm;
			List<info_reward_package> lstPackage = table_reward.singleton.get_lst_package(infoConfirm);
			for (int j = 0; j < lstPackage.Count; j++)
			{
				info_reward_package info_reward_package1 = lstPackage[j];
				// Null packages and packages with zero or negative probability are skipped, and
				// only GACHAPON packages are expanded.
				if (info_reward_package1 == null || info_reward_package1.info_prob <= 0)
				{
					continue;
				}
				ZENVOVIA.e_package_drop _info_drop_type = info_reward_package1.info_drop_type;
				if (_info_drop_type != ZENVOVIA.e_package_drop.GACHAPON)
				{
					continue;
				}
				util_dungeon_item.get_reward_info__gachapon(info_reward_package1.info_drop_id, ref p_reward_avatar_list, ref p_reward_item_list);
			}
			return;
		}
	}

	/// <summary>
	/// A missing gachapon entry or an empty or null package list returns without logging or adding
	/// anything.
	/// </summary>
	private static void get_reward_info__gachapon(int p_drop_id, ref util_dungeon_item.reward_avatar_list p_reward_avatar_list, ref util_dungeon_item.reward_item_list p_reward_item_list)
	{
		info_gachapon info_gachapon1 = table_gachapon.singleton.find_info(p_drop_id);
		if (info_gachapon1 == null)
		{
			return;
		}
		else
		{
			List<info_gachapon_package> info_gachapon_packages = table_gachapon.singleton.get_lst_package(info_gachapon1.info_package_id);
			if (info_gachapon_packages == null || info_gachapon_packages.Count <= 0)
			{
				return;
			}
			else
			{
				// The holders are passed as plain references, because add_dungeon_reward_list only
				// appends to their lists.
				util_dungeon_item.add_dungeon_reward_list(info_gachapon_packages, p_reward_avatar_list, p_reward_item_list);
				return;
			}
		}
	}

	private static void add_dungeon_reward_list(List<info_gachapon_package> p_info_gachapon_package_list, util_dungeon_item.reward_avatar_list p_reward_avatar_list, util_dungeon_item.reward_item_list p_reward_item_list)
	{
		if (p_info_gachapon_package_list.Count <= 0)
		{
			return;
		}
		else
		{
			using (List<info_gachapon_package>.Enumerator enumerator = p_info_gachapon_package_list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					info_gachapon_package current = enumerator.Current;
					// Each remaining AVATAR, CONSUME or ITEM package adds every non-null entry of
					// its group, not one picked by probability; the probability only decides
					// whether the package counts at all.
					if (current.info_prob <= 0)
					{
						continue;
					}
					ZENVOVIA.e_package_drop _info_drop_type = current.info_drop_type;
					if (_info_drop_type == ZENVOVIA.e_package_drop.AVATAR)
					{
						List<info_avatar_group> lstAvatar = table_gachapon.singleton.get_lst_avatar(current.info_drop_group_id);
						if (lstAvatar == null)
						{
							log_reporter.ReportError(string.Format("can't find info_avatar_group. id = {0}.", current.info_drop_group_id));
							continue;
						}
						else
						{
							for (int i = 0; i < lstAvatar.Count; i++)
							{
								info_avatar_group info_avatar_group1 = lstAvatar[i];
								if (info_avatar_group1 == null)
								{
									continue;
								}
								p_reward_avatar_list._info_avatar_index_list.Add(info_avatar_group1.info_avatar_id);
							}
							continue;
						}
					}
					else if (_info_drop_type == ZENVOVIA.e_package_drop.CONSUME)
					{
						List<info_item_group> lstConsumeItem = table_gachapon.singleton.get_lst_consume_item(current.info_drop_group_id);
						if (lstConsumeItem == null)
						{
							log_reporter.ReportError(string.Format("can't find info_item_group. id = {0}.", current.info_drop_group_id));
							continue;
						}
						else
						{
							for (int j = 0; j < lstConsumeItem.Count; j++)
							{
								info_item_group info_item_group1 = lstConsumeItem[j];
								if (info_item_group1 == null)
								{
									continue;
								}
								p_reward_item_list._info_consume_index_list.Add(info_item_group1.info_item_id);
							}
							continue;
						}
					}
					else
					{
						// Any other drop type, such as COIN, PASS_TICKET or GACHAPON, is logged as
						// an error and skipped.
						if (_info_drop_type != ZENVOVIA.e_package_drop.ITEM)
						{
							log_reporter.ReportError("ZENVOVIA.e_package_drop type error.");
							continue;
						}
						else
						{
							List<info_item_group> lstItem = table_gachapon.singleton.get_lst_item(current.info_drop_group_id);
							if (lstItem == null)
							{
								log_reporter.ReportError(string.Format("can't find info_item_group. id = {0}.", current.info_drop_group_id));
								continue;
							}
							else
							{
								for (int k = 0; k < lstItem.Count; k++)
								{
									info_item_group info_item_group2 = lstItem[k];
									if (info_item_group2 == null)
									{
										continue;
									}
									p_reward_item_list._info_item_index_list.Add(info_item_group2.info_item_id);
								}
							}
						}
					}
				}
				return;
			}
		}
	}

	/// <summary>
	/// The constructor creates an empty list, so a new holder can be appended to right away.
	/// </summary>
	public class reward_avatar_list
	{
		public System.Collections.Generic.List<int> _info_avatar_index_list;

		public reward_avatar_list()
		{
			this._info_avatar_index_list = new System.Collections.Generic.List<int>();
		}
	}

	/// <summary>
	/// All three lists start empty and accept duplicates, and _number_of_passticket starts at zero
	/// and is only increased.
	/// </summary>
	public class reward_item_list
	{
		public System.Collections.Generic.List<int> _info_item_index_list;

		public System.Collections.Generic.List<int> _info_consume_index_list;

		public System.Collections.Generic.List<int> _info_coin_value_list;

		public int _number_of_passticket;

		public reward_item_list()
		{
			this._info_item_index_list = new System.Collections.Generic.List<int>();
			this._info_consume_index_list = new System.Collections.Generic.List<int>();
			this._info_coin_value_list = new System.Collections.Generic.List<int>();
		}
	}

	/// <summary>
	/// Chooses whether get_dungeon_reward_data stops after the reward group or also expands
	/// gachapon packages.
	/// </summary>
	public enum e_dungeon_reward_type
	{
		dungeon_ready = 1,
		item_from = 2
	}
}
