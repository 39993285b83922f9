// Game server stand-in: the accounts' mailboxes. An account's mails are seeded when it first asks
// for them: senders, attachments of each kind, expiry times, one already expired. A claim gives
// the attachment (coins, cash, stamina, exp with the levels it raises, an item, a hero, a
// consumable, or an item drawn from a gachapon's table) and takes the mail out; a gone or expired
// mail is refused.
using System;
using System.Collections.Generic;

public class mail_state
{
	public const long EXP_PER_LEVEL = 100; // level N takes N times this
	public const long FIRST_ITEM_ID = 1000001; // apart from the shop's item ids

	class st_mail
	{
		public string _id;
		public string _type;
		public string _sender;
		public uint _delegate_avatar;
		public string _attach_type;
		public uint _code;
		public uint _value;
		public long _expire; // 0: never
	}

	class st_mail_account
	{
		public List<st_mail> _mails = new List<st_mail>();
		public Dictionary<uint, uint> _consume_dic = new Dictionary<uint, uint>();
		public long _next_id = FIRST_ITEM_ID;
	}

	game_state m_game_state;
	Random m_random = new Random();
	Dictionary<uint, uint[]> m_gachapon_dic = new Dictionary<uint, uint[]>(); // the items a draw picks from
	Dictionary<string, st_mail_account> m_account_dic = new Dictionary<string, st_mail_account>();

	public mail_state(game_state p_game_state)
	{
		m_game_state = p_game_state;
		m_gachapon_dic[9001] = new uint[] { 101, 102, 103 };
	}

	/// <summary>
	/// Seven mails, in the order the mailbox lists them; the cash one has expired an hour ago.
	/// </summary>
	st_mail_account seed()
	{
		long now = service_state.now_unxs();
		st_mail_account mailbox = new st_mail_account();
		add(mailbox, "e_system_gift", "GM Rin", 0, "COIN", 0, 500, now + 3 * 24 * 3600);
		add(mailbox, "e_user_gift", "Knight", 1001, "CASH", 0, 30, now - 3600);
		add(mailbox, "e_event_gift", "Event Team", 0, "AVATAR", 1001, 1, 0);
		add(mailbox, "e_server_maintainance_reward", "GM Rin", 0, "CONSUME", 301, 3, now + 24 * 3600);
		add(mailbox, "e_event_gift", "Coach Dan", 0, "EXP", 0, 150, now + 6 * 24 * 3600);
		add(mailbox, "e_system_gift", "GM Rin", 0, "GACHA", 9001, 1, now + 2 * 24 * 3600);
		add(mailbox, "e_user_gift", "Knight", 1001, "ITEM", 101, 1, now + 5 * 3600 + 1800);
		return mailbox;
	}

	static void add(st_mail_account p_mailbox, string p_type, string p_sender, uint p_delegate_avatar, string p_attach_type, uint p_code, uint p_value, long p_expire)
	{
		st_mail mail = new st_mail();
		mail._id = "m" + (p_mailbox._mails.Count + 1);
		mail._type = p_type;
		mail._sender = p_sender;
		mail._delegate_avatar = p_delegate_avatar;
		mail._attach_type = p_attach_type;
		mail._code = p_code;
		mail._value = p_value;
		mail._expire = p_expire;
		p_mailbox._mails.Add(mail);
	}

	/// <summary>
	/// The answer for a mail pid, or null when it is not one.
	/// </summary>
	public Dictionary<string, object> answer(string p_pid, Dictionary<string, object> p_args)
	{
		if ("/on_mail_select" != p_pid && "/on_mail_recv_attached" != p_pid)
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
			st_mail_account mailbox;
			if (!m_account_dic.TryGetValue(account._acc_id, out mailbox))
			{
				mailbox = seed();
				m_account_dic[account._acc_id] = mailbox;
			}
			if ("/on_mail_select" == p_pid)
			{
				List<object> mails = new List<object>();
				foreach (st_mail mail in mailbox._mails)
				{
					mails.Add(write(mail));
				}
				Dictionary<string, object> result = game_state.reply();
				result["mails"] = mails;
				return result;
			}
			return claim(account, mailbox, arg(p_args, "mail_id"));
		}
	}

	Dictionary<string, object> claim(game_state.st_account p_account, st_mail_account p_mailbox, string p_mail_id)
	{
		st_mail mail = p_mailbox._mails.Find(delegate (st_mail m) { return m._id == p_mail_id; });
		if (null == mail)
		{
			return game_state.error("no_mail", "This mail is gone.");
		}
		if (0 != mail._expire && mail._expire < service_state.now_unxs())
		{
			return game_state.error("mail_expired", "This mail has expired.");
		}
		p_mailbox._mails.Remove(mail);
		List<object> items = new List<object>();
		List<object> avatars = new List<object>();
		List<object> consumes = new List<object>();
		string type = mail._attach_type;
		uint code = mail._value; // a currency's amount, else the table id given
		switch (mail._attach_type)
		{
			case "COIN":
				p_account._coin += mail._value;
				break;
			case "CASH":
				p_account._cash += mail._value;
				break;
			case "STAMINA":
				p_account._stamina += mail._value;
				break;
			case "EXP":
				p_account._exp += mail._value;
				while (p_account._lv * EXP_PER_LEVEL <= p_account._exp)
				{
					p_account._exp -= p_account._lv * EXP_PER_LEVEL;
					++p_account._lv;
				}
				break;
			case "ITEM":
				code = mail._code;
				items.Add(record(p_mailbox, "index", code, "count", mail._value));
				break;
			case "GACHA":
				uint[] table = m_gachapon_dic[mail._code];
				code = table[m_random.Next(table.Length)];
				type = "ITEM";
				items.Add(record(p_mailbox, "index", code, "count", 1));
				break;
			case "AVATAR":
				code = mail._code;
				avatars.Add(record(p_mailbox, "index", code, "lv", 1));
				break;
			case "CONSUME":
				code = mail._code;
				uint count;
				p_mailbox._consume_dic.TryGetValue(code, out count);
				p_mailbox._consume_dic[code] = count + mail._value;
				Dictionary<string, object> consume = new Dictionary<string, object>();
				consume["index"] = code;
				consume["count"] = count + mail._value;
				consumes.Add(consume);
				break;
		}
		Dictionary<string, object> user = m_game_state.user(p_account);
		user["items"] = items;
		user["avatars"] = avatars;
		user["consume_items"] = consumes;
		Dictionary<string, object> content = new Dictionary<string, object>();
		content["type"] = type;
		content["code"] = code;
		Dictionary<string, object> result = game_state.reply();
		result["mail_id"] = mail._id;
		result["contents"] = new List<object> { content };
		result["user"] = user;
		return result;
	}

	/// <summary>
	/// A new item or hero as the player's state lists it, with its own id.
	/// </summary>
	static Dictionary<string, object> record(st_mail_account p_mailbox, string p_key1, uint p_value1, string p_key2, uint p_value2)
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["id"] = p_mailbox._next_id++;
		dic[p_key1] = p_value1;
		dic[p_key2] = p_value2;
		return dic;
	}

	static Dictionary<string, object> write(st_mail p_mail)
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic["mail_id"] = p_mail._id;
		dic["type"] = p_mail._type;
		dic["sender"] = p_mail._sender;
		dic["delegate_avatar"] = p_mail._delegate_avatar;
		dic["expire"] = p_mail._expire;
		dic["attach_type"] = p_mail._attach_type;
		dic["attach_code"] = p_mail._code;
		dic["attach_value"] = p_mail._value;
		return dic;
	}

	static string arg(Dictionary<string, object> p_args, string p_key)
	{
		object value;
		return p_args.TryGetValue(p_key, out value) && null != value ? value.ToString() : string.Empty;
	}
}
