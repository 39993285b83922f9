// Game server stand-in: the shop. It keeps the catalogue (gacha and item products with their
// prices and special offers, the point shop's products), and for each account its point-shop
// goods with their refresh time, its special purchases and its inventory. A buy or a draw takes
// its cost from the account's balance; a draw picks an item from the stand-in's own gacha table
// by weight. Special offers follow the game's rules: a daily count, counted in days from the
// time the stand-in started, and a delay after each purchase.
using System;
using System.Collections.Generic;

public class shop_state
{
	public const int GOODS_COUNT = 4;
	public const long REFRESH_SEC = 3 * 60 * 60;
	public const long RESET_COST = 20; // cash; the game's CONSTANT_POINT_SHOP_RESET_COST

	class st_product
	{
		public uint _id;
		public string _category;
		public string _open = "ON";
		public int _name_id;
		public uint _product_id; // the item, or for a gacha its draw table
		public uint _count = 1;
		public string _cost_type;
		public long _cost;
		public string _special_cost_type = "NONE";
		public long _special_cost;
		public uint _special_day_count;
		public uint _special_delay; // minutes
	}

	class st_point_product
	{
		public long _id;
		public long _item;
		public string _cost_type;
		public long _cost;
	}

	class st_special
	{
		public uint _cnt;
		public long _latest;
	}

	class st_shop_account
	{
		public List<long> _goods = new List<long>();
		public Dictionary<long, long> _bought = new Dictionary<long, long>();
		public int _offset;
		public long _next_refresh;
		public Dictionary<uint, st_special> _special_dic = new Dictionary<uint, st_special>();
		public List<Dictionary<string, object>> _items = new List<Dictionary<string, object>>();
		public long _next_item_id = 1;
	}

	game_state m_game_state;
	long m_begin_unxs = service_state.now_unxs();
	Random m_random = new Random();
	List<st_product> m_product_list = new List<st_product>();
	List<st_point_product> m_point_product_list = new List<st_point_product>();
	Dictionary<uint, List<uint[]>> m_gacha_dic = new Dictionary<uint, List<uint[]>>(); // item, weight
	Dictionary<string, st_shop_account> m_account_dic = new Dictionary<string, st_shop_account>();

	/// <summary>
	/// Seeds the catalogue: two gachas on sale and one off, two item products (one with a free
	/// offer once a day and a delay of 25 hours), six point-shop products, and the gacha tables.
	/// </summary>
	public shop_state(game_state p_game_state)
	{
		m_game_state = p_game_state;
		add_product(2, "GACHA", 5302, 2, "CASH", 300);
		add_product(3, "GACHA", 5303, 2, "CASH", 100)._open = "OFF";
		add_product(1, "GACHA", 5301, 1, "COIN", 100);
		add_product(12, "ITEM", 5312, 106, "CASH", 30);
		st_product offer = add_product(11, "ITEM", 5311, 105, "COIN", 400);
		offer._special_cost_type = "FREE";
		offer._special_day_count = 1;
		offer._special_delay = 25 * 60;
		long[,] points = { { 201, 101, 150 }, { 202, 102, 300 }, { 203, 103, 120 }, { 204, 104, 40 }, { 205, 105, 400 }, { 206, 106, 250 } };
		for (int i = 0; i < points.GetLength(0); ++i)
		{
			st_point_product point = new st_point_product();
			point._id = points[i, 0];
			point._item = points[i, 1];
			point._cost_type = 204 == point._id ? "CASH" : "COIN";
			point._cost = points[i, 2];
			m_point_product_list.Add(point);
		}
		m_gacha_dic[1] = new List<uint[]> { new uint[] { 101, 5 }, new uint[] { 102, 3 }, new uint[] { 103, 2 } };
		m_gacha_dic[2] = new List<uint[]> { new uint[] { 104, 1 }, new uint[] { 105, 1 } };
	}

	st_product add_product(uint p_id, string p_category, int p_name_id, uint p_product_id, string p_cost_type, long p_cost)
	{
		st_product product = new st_product();
		product._id = p_id;
		product._category = p_category;
		product._name_id = p_name_id;
		product._product_id = p_product_id;
		product._cost_type = p_cost_type;
		product._cost = p_cost;
		m_product_list.Add(product);
		return product;
	}

	/// <summary>
	/// The answer for a shop pid, or null when it is not one.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args)
	{
		if ("/on_shop_info_select" != p_pid && "/on_point_shop_pd_list" != p_pid && "/on_point_shop_buy" != p_pid
			&& "/on_gacha_play" != p_pid && "/on_shop_act" != p_pid)
		{
			return null;
		}
		game_state.st_account account = m_game_state.find_by_token(arg(p_args, "token"));
		if (null == account || account._acc_id != arg(p_args, "acc_id"))
		{
			return game_state.error("session_expired", "The session has expired. Please log in again.");
		}
		lock (m_game_state)
		{
			st_shop_account shop;
			if (!m_account_dic.TryGetValue(account._acc_id, out shop))
			{
				shop = new st_shop_account();
				m_account_dic[account._acc_id] = shop;
			}
			switch (p_pid)
			{
				case "/on_shop_info_select":
					return shop_info_select(shop);
				case "/on_point_shop_pd_list":
					return point_shop_pd_list(account, shop, "True" == arg(p_args, "b_refresh"));
				case "/on_point_shop_buy":
					return point_shop_buy(account, shop, long.Parse(arg(p_args, "pointshop_id")));
				case "/on_gacha_play":
					return gacha_play(account, shop, uint.Parse(arg(p_args, "gacha_id")));
				default:
					return shop_act(account, shop, uint.Parse(arg(p_args, "shop_idx")), "True" == arg(p_args, "b_special"));
			}
		}
	}

	Dictionary<string, object> shop_info_select(st_shop_account p_shop)
	{
		List<object> products = new List<object>();
		foreach (st_product product in m_product_list)
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic["id"] = product._id;
			dic["category"] = product._category;
			dic["open"] = product._open;
			dic["name_id"] = product._name_id;
			dic["product_id"] = product._product_id;
			dic["count"] = product._count;
			dic["cost_type"] = product._cost_type;
			dic["cost"] = product._cost;
			dic["special_cost_type"] = product._special_cost_type;
			dic["special_cost"] = product._special_cost;
			dic["special_day_count"] = product._special_day_count;
			dic["special_delay"] = product._special_delay;
			products.Add(dic);
		}
		List<object> points = new List<object>();
		foreach (st_point_product point in m_point_product_list)
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic["id"] = point._id;
			dic["product_id"] = point._item;
			dic["cost_type"] = point._cost_type;
			dic["cost"] = point._cost;
			points.Add(dic);
		}
		Dictionary<string, object> basis = new Dictionary<string, object>();
		basis["special_begin"] = m_begin_unxs;
		basis["products"] = products;
		basis["point_products"] = points;
		List<object> specials = new List<object>();
		foreach (KeyValuePair<uint, st_special> pair in p_shop._special_dic)
		{
			specials.Add(special(pair.Key, pair.Value));
		}
		Dictionary<string, object> result = game_state.reply();
		result["shop_basis"] = basis;
		result["special_purchases"] = specials;
		result["event_purchases"] = new List<object>();
		return result;
	}

	/// <summary>
	/// The goods, new ones when their refresh time has come or a paid refresh is asked: the next
	/// GOODS_COUNT products of the catalogue in turn, none bought yet.
	/// </summary>
	Dictionary<string, object> point_shop_pd_list(game_state.st_account p_account, st_shop_account p_shop, bool p_b_refresh)
	{
		long now = service_state.now_unxs();
		if (p_b_refresh && !take(p_account, "CASH", RESET_COST))
		{
			return short_balance();
		}
		if (p_b_refresh || p_shop._next_refresh <= now)
		{
			p_shop._goods.Clear();
			p_shop._bought.Clear();
			for (int i = 0; i < GOODS_COUNT; ++i)
			{
				p_shop._goods.Add(m_point_product_list[(p_shop._offset + i) % m_point_product_list.Count]._id);
			}
			p_shop._offset = (p_shop._offset + GOODS_COUNT) % m_point_product_list.Count;
			p_shop._next_refresh = now + REFRESH_SEC;
		}
		List<object> goods = new List<object>();
		foreach (long id in p_shop._goods)
		{
			goods.Add(good(p_shop, id));
		}
		Dictionary<string, object> result = game_state.reply();
		result["products"] = goods;
		result["next_refresh"] = p_shop._next_refresh;
		result["user"] = balances(p_account, null);
		return result;
	}

	/// <summary>
	/// One of the goods, once: its item goes to the inventory.
	/// </summary>
	Dictionary<string, object> point_shop_buy(game_state.st_account p_account, st_shop_account p_shop, long p_id)
	{
		st_point_product point = m_point_product_list.Find(delegate (st_point_product p) { return p._id == p_id; });
		if (null == point || !p_shop._goods.Contains(p_id))
		{
			return game_state.error("no_product", "This product is not on sale.");
		}
		if (p_shop._bought.ContainsKey(p_id))
		{
			return game_state.error("sold_out", "This product is sold out.");
		}
		if (!take(p_account, point._cost_type, point._cost))
		{
			return short_balance();
		}
		p_shop._bought[p_id] = 1;
		Dictionary<string, object> result = game_state.reply();
		result["product"] = good(p_shop, p_id);
		result["user"] = balances(p_account, give(p_shop, (uint)point._item, 1));
		return result;
	}

	/// <summary>
	/// A draw of a gacha on sale: one item of its table, by weight.
	/// </summary>
	Dictionary<string, object> gacha_play(game_state.st_account p_account, st_shop_account p_shop, uint p_gacha_id)
	{
		st_product gacha = find_product(p_gacha_id);
		if (null == gacha || "GACHA" != gacha._category || "OFF" == gacha._open)
		{
			return game_state.error("no_product", "This gacha is not on sale.");
		}
		if (!take(p_account, gacha._cost_type, gacha._cost))
		{
			return short_balance();
		}
		List<uint[]> table = m_gacha_dic[gacha._product_id];
		int total = 0;
		foreach (uint[] row in table)
		{
			total += (int)row[1];
		}
		int roll = m_random.Next(total);
		uint item = table[0][0];
		foreach (uint[] row in table)
		{
			if (roll < row[1])
			{
				item = row[0];
				break;
			}
			roll -= (int)row[1];
		}
		Dictionary<string, object> result = game_state.reply();
		result["drop_type"] = "ITEM";
		result["drop_index"] = item;
		result["user"] = balances(p_account, give(p_shop, item, 1));
		return result;
	}

	/// <summary>
	/// An item product bought at its price, or at its special price while the offer stands; a
	/// special purchase is counted and sent back.
	/// </summary>
	Dictionary<string, object> shop_act(game_state.st_account p_account, st_shop_account p_shop, uint p_id, bool p_b_special)
	{
		st_product product = find_product(p_id);
		if (null == product || "ITEM" != product._category || "OFF" == product._open)
		{
			return game_state.error("no_product", "This product is not on sale.");
		}
		long now = service_state.now_unxs();
		st_special record = null;
		if (p_b_special)
		{
			p_shop._special_dic.TryGetValue(p_id, out record);
			bool new_day = null != record && days(record._latest) != days(now);
			if ("NONE" == product._special_cost_type
				|| (null != record && (now < record._latest + product._special_delay * 60L || (!new_day && product._special_day_count <= record._cnt))))
			{
				return game_state.error("special_over", "This offer is over for now.");
			}
			if (null == record || new_day)
			{
				record = new st_special();
				p_shop._special_dic[p_id] = record;
			}
		}
		if (!take(p_account, p_b_special ? product._special_cost_type : product._cost_type, p_b_special ? product._special_cost : product._cost))
		{
			return short_balance();
		}
		Dictionary<string, object> result = game_state.reply();
		if (null != record)
		{
			++record._cnt;
			record._latest = now;
			result["special_purchase"] = special(p_id, record);
		}
		result["user"] = balances(p_account, give(p_shop, product._product_id, product._count));
		return result;
	}

	st_product find_product(uint p_id)
	{
		return m_product_list.Find(delegate (st_product p) { return p._id == p_id; });
	}

	long days(long p_unxs)
	{
		return p_unxs < m_begin_unxs ? 0 : (p_unxs - m_begin_unxs) / (24 * 60 * 60);
	}

	/// <summary>
	/// Takes the cost from the balance of its type; false, and nothing taken, when it is short.
	/// </summary>
	static bool take(game_state.st_account p_account, string p_cost_type, long p_cost)
	{
		switch (p_cost_type)
		{
			case "FREE":
				return true;
			case "COIN":
				if (p_account._coin < p_cost) return false;
				p_account._coin -= p_cost;
				return true;
			case "CASH":
				if (p_account._cash < p_cost) return false;
				p_account._cash -= p_cost;
				return true;
			default:
				return false;
		}
	}

	static Dictionary<string, object> short_balance()
	{
		return game_state.error("not_enough_balance", "You do not have enough to pay for this.");
	}

	/// <summary>
	/// A new item in the inventory, as the player's state lists it.
	/// </summary>
	static Dictionary<string, object> give(st_shop_account p_shop, uint p_item, uint p_count)
	{
		Dictionary<string, object> item = new Dictionary<string, object>();
		item["id"] = p_shop._next_item_id++;
		item["index"] = p_item;
		item["count"] = p_count;
		p_shop._items.Add(item);
		return item;
	}

	static Dictionary<string, object> balances(game_state.st_account p_account, Dictionary<string, object> p_item)
	{
		Dictionary<string, object> user = new Dictionary<string, object>();
		user["coin"] = p_account._coin;
		user["cash"] = p_account._cash;
		if (null != p_item)
		{
			user["items"] = new List<object> { p_item };
		}
		return user;
	}

	static Dictionary<string, object> good(st_shop_account p_shop, long p_id)
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["p_id"] = p_id;
		dic["cnt"] = p_shop._bought.ContainsKey(p_id) ? p_shop._bought[p_id] : 0;
		return dic;
	}

	static Dictionary<string, object> special(uint p_id, st_special p_record)
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["info_id"] = p_id;
		dic["cnt"] = p_record._cnt;
		dic["latest"] = p_record._latest;
		return dic;
	}

	static string arg(Dictionary<string, object> p_args, string p_key)
	{
		object value;
		return p_args.TryGetValue(p_key, out value) && null != value ? value.ToString() : string.Empty;
	}
}
