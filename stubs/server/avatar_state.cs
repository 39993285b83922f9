// Game server stand-in: each account's avatars (with what they wear), items, consumables and
// avatar slot count, seeded the same for every new account; the shop catalogue of slot expansions;
// and shop_act, which takes the product's cost and raises the account's slot count.
using System;
using System.Collections.Generic;

public class avatar_state
{
	public const uint MAX_AVATAR_SLOT = 20;

	public class st_product
	{
		public uint _id;
		public string _cost_type;
		public uint _cost;
		public uint _avatar_slots; // the slots it adds
	}

	class st_inven
	{
		public uint _max_avatar_slot = MAX_AVATAR_SLOT;
		public List<object> _avatars = new List<object>();
		public List<object> _items = new List<object>();
		public List<object> _consume_items = new List<object>();
	}

	Dictionary<string, st_inven> m_inven_dic = new Dictionary<string, st_inven>();
	Dictionary<uint, st_product> m_product_dic = new Dictionary<uint, st_product>();

	public avatar_state()
	{
		st_product expand = new st_product();
		expand._id = 9001;
		expand._cost_type = "CASH";
		expand._cost = 20;
		expand._avatar_slots = 5;
		m_product_dic[expand._id] = expand;
	}

	/// <summary>
	/// Three avatars, each wearing a weapon, some enchant materials put in; a spare weapon; a few
	/// consumables.
	/// </summary>
	st_inven get_inven(string p_acc_id)
	{
		st_inven inven;
		if (m_inven_dic.TryGetValue(p_acc_id, out inven))
		{
			return inven;
		}
		inven = new st_inven();
		inven._avatars.Add(avatar(1, 101, 700, 1, item(inven, "w1", 201), 303, 0, 305));
		inven._avatars.Add(avatar(2, 102, 250, 0, item(inven, "w2", 202), 0, 302));
		inven._avatars.Add(avatar(3, 103, 1400, 1, item(inven, "w3", 203)));
		item(inven, "w4", 201);
		inven._consume_items.Add(consume_item(301, 2));
		inven._consume_items.Add(consume_item(304, 1));
		m_inven_dic[p_acc_id] = inven;
		return inven;
	}

	static Dictionary<string, object> avatar(long p_id, int p_index, int p_exp, int p_enchant_step, Dictionary<string, object> p_weapon, params int[] p_enchant_items)
	{
		Dictionary<string, object> equips = new Dictionary<string, object>();
		equips["weapon"] = p_weapon;
		equips["enchant_items"] = new List<object>(Array.ConvertAll(p_enchant_items, delegate (int id) { return (object)id; }));
		Dictionary<string, object> avatar = new Dictionary<string, object>();
		avatar["id"] = p_id;
		avatar["index"] = p_index;
		avatar["exp"] = p_exp;
		avatar["enchant_step"] = p_enchant_step;
		avatar["equips"] = equips;
		return avatar;
	}

	static Dictionary<string, object> item(st_inven p_inven, string p_id, int p_index)
	{
		Dictionary<string, object> item = new Dictionary<string, object>();
		item["id"] = p_id;
		item["index"] = p_index;
		item["count"] = 1;
		p_inven._items.Add(item);
		return item;
	}

	static Dictionary<string, object> consume_item(int p_index, int p_count)
	{
		Dictionary<string, object> item = new Dictionary<string, object>();
		item["index"] = p_index;
		item["count"] = p_count;
		return item;
	}

	/// <summary>
	/// The account's part of the player's state.
	/// </summary>
	public void fill_user(string p_acc_id, Dictionary<string, object> r_user)
	{
		st_inven inven = get_inven(p_acc_id);
		r_user["max_avatar_slot"] = inven._max_avatar_slot;
		r_user["avatars"] = inven._avatars;
		r_user["items"] = inven._items;
		r_user["consume_items"] = inven._consume_items;
	}

	/// <summary>
	/// The answer for a slot expansion's purchase, or null for another pid or product.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args, game_state p_game_state)
	{
		object shop_idx;
		if ("/on_shop_act" != p_pid || !p_args.TryGetValue("shop_idx", out shop_idx) || !m_product_dic.ContainsKey(Convert.ToUInt32(shop_idx)))
		{
			return null;
		}
		lock (p_game_state)
		{
			object token, acc_id;
			p_args.TryGetValue("token", out token);
			p_args.TryGetValue("acc_id", out acc_id);
			game_state.st_account account = p_game_state.find_by_token(null == token ? string.Empty : token.ToString());
			if (null == account || null == acc_id || account._acc_id != acc_id.ToString())
			{
				return error("session_expired", "The session has expired. Please log in again.");
			}
			Dictionary<string, object> result = new Dictionary<string, object>();
			result["server_time"] = service_state.now_unxs();
			return shop_act(account, p_args, result);
		}
	}

	/// <summary>
	/// The slot expansions, added to the shop's catalogue.
	/// </summary>
	public void add_products(Dictionary<string, object> r_result)
	{
		List<object> products = (List<object>)((Dictionary<string, object>)r_result["shop_basis"])["products"];
		foreach (st_product product in m_product_dic.Values)
		{
			Dictionary<string, object> info = new Dictionary<string, object>();
			info["id"] = product._id;
			info["category"] = "EXPAND_AVATAR";
			info["cost_type"] = product._cost_type;
			info["cost"] = product._cost;
			info["special_cost_type"] = "NONE";
			products.Add(info);
		}
	}

	Dictionary<string, object> shop_act(game_state.st_account p_account, Dictionary<string, object> p_args, Dictionary<string, object> r_result)
	{
		object shop_idx;
		st_product product;
		if (!p_args.TryGetValue("shop_idx", out shop_idx) || !m_product_dic.TryGetValue(Convert.ToUInt32(shop_idx), out product))
		{
			return error("invalid_product", "There is no such product.");
		}
		if ("CASH" != product._cost_type || p_account._cash < product._cost)
		{
			return error("not_enough_cost", "Not enough gems.");
		}
		p_account._cash -= product._cost;
		st_inven inven = get_inven(p_account._acc_id);
		inven._max_avatar_slot += product._avatar_slots;
		Dictionary<string, object> user = new Dictionary<string, object>();
		user["cash"] = p_account._cash;
		user["max_avatar_slot"] = inven._max_avatar_slot;
		r_result["user"] = user;
		Console.WriteLine("shop_act " + p_account._acc_id + " " + product._id + " slots " + inven._max_avatar_slot);
		return r_result;
	}

	static Dictionary<string, object> error(string p_code, string p_msg)
	{
		Dictionary<string, object> err = new Dictionary<string, object>();
		err["code"] = p_code;
		err["msg"] = p_msg;
		Dictionary<string, object> result = new Dictionary<string, object>();
		result["err"] = err;
		return result;
	}
}
