using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Words a nickname may not hold (word a row), checked with the service language's nickname
/// rules by _chk_nick.
/// </summary>
public class table_banned_word : MonoBehaviour
{
	public e_service_lang _e_service_lang = e_service_lang.e_kor;
	public string_checker _chk_nick = new string_checker();

	private static table_banned_word m_singleton = null;

	public static table_banned_word singleton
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

	public void load_data(string p_path)
	{
		_chk_nick = new string_checker();
		_chk_nick.load_nickname_check_rule(_e_service_lang);
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			_chk_nick.m_invalid_regex_list.Add(new Regex(Regex.Escape(_row[0]), RegexOptions.IgnoreCase));
		}
	}
}
