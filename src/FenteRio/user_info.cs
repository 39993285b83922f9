/*
 * Keeps the player's account, currencies, inventories, shop, ranking and mode state in public
 * fields that the reply handlers and the UI read and write directly. update() merges a reply's
 * user dictionary into these fields key by key. Any part whose key is absent keeps its old value,
 * and removals are applied after additions. The find, remove and count helpers work on the same
 * lists, by avatar id, item id or consume index. The inventory checks compare those lists' sizes
 * with the slot limits the server last sent.
 */
using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// The player's account and state as the server sends it. update() applies the "user" part of
	/// a reply: each part it holds replaces that part of the state; avatars and items it holds are
	/// added or replaced by id, and the removed ones it names are taken out.
	/// </summary>
	public class user_info
	{
		public string _aid = string.Empty;
		public string _name = string.Empty;
		public st_player _st_player;
		public ulong _coin;
		public ulong _cash;
		public ulong _honor;
		public game_coin_mng _game_coin_mng = new game_coin_mng();
		public shop_info _shop_info = new shop_info();
		quest_info _quest_info = new quest_info();
		public List<st_avatar> _st_avatar_list = new List<st_avatar>();
		public List<st_item> _st_item_list = new List<st_item>();
		public List<st_consume_item> _st_consume_item_list = new List<st_consume_item>();
		public uint _max_avatar_slot_count;
		public uint _max_item_slot_count;
		public mail_info _mail_info = new mail_info();
		public lobby_ui_new_info _lobby_ui_new_info = new lobby_ui_new_info();
		public List<st_product> _st_item_shop_list = new List<st_product>();
		public DateTime _next_item_shop_refreshtime;
		public List<st_pvp2_rankinfo> _ranking_list__pvp = new List<st_pvp2_rankinfo>();
		public DateTime _ranking_list_expire_time__pvp;
		public List<st_tpvp_rankinfo> _ranking_list__tpvp = new List<st_tpvp_rankinfo>();
		public DateTime _ranking_list_expire_time__tpvp;
		public st_pvp2_info _st_pvp2_info = new st_pvp2_info();
		public List<st_party> _st_party_list = new List<st_party>();
		public st_crusader _st_crusader;

		public user_info()
		{
			// Gives the shop info an empty special purchase list and an empty event purchase list
			// until a shop reply replaces them; the overload of set_list is chosen by the list's
			// element type.
			_shop_info.set_list(new List<st_special_purchase>());
			_shop_info.set_list(new List<st_event_purchase>());
		}

		public void update(Dictionary<string, object> p_dic, schedule.event_scheduler p_event_scheduler)
		{
			// A reply with no user part leaves every field unchanged.
			if (null == p_dic)
			{
				return;
			}
			if (p_dic.ContainsKey("player"))
			{
				// The player is replaced by a freshly read st_player, and the display name is
				// taken from its nick.
				_st_player = new st_player();
				_st_player.read(json_dic_parse.parse_dic("player", p_dic));
				_name = _st_player._nick;
			}
			// Each currency and slot limit is set only when its key is present, so a partial reply
			// keeps the others.
			if (p_dic.ContainsKey("coin")) _coin = (ulong)json_dic_parse.parse_int64("coin", p_dic);
			if (p_dic.ContainsKey("cash")) _cash = (ulong)json_dic_parse.parse_int64("cash", p_dic);
			if (p_dic.ContainsKey("honor")) _honor = (ulong)json_dic_parse.parse_int64("honor", p_dic);
			if (p_dic.ContainsKey("max_avatar_slot")) _max_avatar_slot_count = json_dic_parse.parse_uint("max_avatar_slot", p_dic);
			if (p_dic.ContainsKey("max_item_slot")) _max_item_slot_count = json_dic_parse.parse_uint("max_item_slot", p_dic);
			if (p_dic.ContainsKey("quest"))
			{
				_quest_info = new quest_info();
				_quest_info.read(json_dic_parse.parse_dic("quest", p_dic));
			}
			// A coin type not yet known is added first, then each listed coin, including one just
			// added, is updated through the event scheduler.
			foreach (st_game_coin _st_game_coin in json_dic_parse.parse_list<st_game_coin>("game_coins", p_dic))
			{
				if (null == _game_coin_mng.get_game_coin(_st_game_coin._type))
				{
					_game_coin_mng.add_game_coin(new game_coin(_st_game_coin));
				}
				_game_coin_mng.set_update_st_game_coin(_st_game_coin, p_event_scheduler);
			}
			// Avatars and items are upserted by id: any entry with that id is removed, then the
			// new one is appended, so a changed entry moves to the end. Example: avatars [5, 7]
			// and a reply with avatar 5 give [7, 5].
			foreach (st_avatar _st_avatar in json_dic_parse.parse_list<st_avatar>("avatars", p_dic))
			{
				remove_avatar(_st_avatar._id);
				_st_avatar_list.Add(_st_avatar);
			}
			foreach (st_item _st_item in json_dic_parse.parse_list<st_item>("items", p_dic))
			{
				remove_item(_st_item._id);
				_st_item_list.Add(_st_item);
			}
			foreach (st_consume_item _st_consume_item in json_dic_parse.parse_list<st_consume_item>("consume_items", p_dic))
			{
				// When no consume item has that index, Remove gets null and removes nothing, so
				// the new index is just added.
				_st_consume_item_list.Remove(get_st_consume_item(_st_consume_item._index));
				_st_consume_item_list.Add(_st_consume_item);
			}
			if (p_dic.ContainsKey("pvp2_info")) _st_pvp2_info.read(json_dic_parse.parse_dic("pvp2_info", p_dic));
			if (p_dic.ContainsKey("crusader"))
			{
				_st_crusader = new st_crusader();
				_st_crusader.read(json_dic_parse.parse_dic("crusader", p_dic));
			}
			// Parties are replaced as a whole list, unlike avatars and items.
			if (p_dic.ContainsKey("parties")) _st_party_list = json_dic_parse.parse_list<st_party>("parties", p_dic);
			// Removals run after additions, so an id that is both sent and removed in one reply
			// ends up gone. A missing list counts as empty, avatar ids are converted to ulong and
			// item ids to strings.
			foreach (object _id in json_dic_parse.parse_list("removed_avatars", p_dic) ?? new List<object>())
			{
				remove_avatar(Convert.ToUInt64(_id));
			}
			foreach (object _id in json_dic_parse.parse_list("removed_items", p_dic) ?? new List<object>())
			{
				remove_item(Convert.ToString(_id));
			}
		}

		public quest_info get_quest_info()
		{
			return _quest_info;
		}

		/// <summary>
		/// Any cost type other than honor, coin and cash reports a zero balance.
		/// </summary>
		public ulong getbalance(e_cost_type p_cost_type)
		{
			switch (p_cost_type)
			{
				case e_cost_type.HONOR:
					return _honor;
				case e_cost_type.COIN:
					return _coin;
				case e_cost_type.CASH:
					return _cash;
				default:
					return 0;
			}
		}

		public st_item get_st_item(string p_id)
		{
			return _st_item_list.Find(delegate (st_item _st_item) { return _st_item._id == p_id; });
		}

		public void remove_item(string p_id)
		{
			_st_item_list.RemoveAll(delegate (st_item _st_item) { return _st_item._id == p_id; });
		}

		public void remove_avatar(ulong p_id)
		{
			_st_avatar_list.RemoveAll(delegate (st_avatar _st_avatar) { return _st_avatar._id == p_id; });
		}

		public st_consume_item get_st_consume_item(uint p_index)
		{
			return _st_consume_item_list.Find(delegate (st_consume_item _st_consume_item) { return _st_consume_item._index == p_index; });
		}

		public bool is_not_enough_avatar_inven()
		{
			// Reads as full when the count reaches the limit: 30 slots and 30 avatars leave no
			// room. Until a reply sets the limit it is 0, so this reads full.
			return _max_avatar_slot_count <= _st_avatar_list.Count;
		}

		public bool is_not_enough_item_inven()
		{
			return _max_item_slot_count <= _st_item_list.Count;
		}

		/// <summary>
		/// The point shop's list is fresh until its refresh time.
		/// </summary>
		public bool checkfresh_itemshop()
		{
			// An empty list is never fresh. Otherwise the stored refresh time is compared with the
			// server-adjusted current time.
			return 0 < _st_item_shop_list.Count && util.server_now() < _next_item_shop_refreshtime;
		}
	}
}
