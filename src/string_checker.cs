/*
 * Holds a list of patterns that mark a string as invalid. The load methods add rules for
 * nicknames, chosen by service language, or for coupon ids. is_valid rejects the input if any
 * pattern matches anywhere in it. Rules build up, so loading twice, or loading both rule sets on
 * one instance, checks all of them together. Length is checked separately by is_valid_length.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class string_checker
{
	/// <summary>
	/// Shared by every load method and read by is_valid; an empty list lets every string pass.
	/// </summary>
	public List<Regex> m_invalid_regex_list = new List<Regex>();

	/// <summary>
	/// Accepts 1 to 20 characters: "abc" passes, while a 21-character string, null or "" fail.
	/// </summary>
	public bool is_valid_length(string _value)
	{
		if (string.IsNullOrEmpty(_value))
			return false;

		return _value.Length <= 20;
	}

	public bool is_valid(string _value)
	{
		foreach(Regex _regex in m_invalid_regex_list)
		{
			// IsMatch searches the whole string, so a hit anywhere rejects it.
			if (_regex.IsMatch(_value))
				return false;
		}

		return true;
	}

	public void load_nickname_check_rule(e_service_lang _e_service_lang)
	{
		Regex _regex = null;

		switch (_e_service_lang)
		{
		    case e_service_lang.e_tw:
		        // These four ranges together cover every printable ASCII punctuation sign, leaving
		        // ASCII letters, digits and other scripts allowed.
		        _regex = new Regex(@"[!-/]");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"[:-@]");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"[[-`]");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"[{-~]");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@" ");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@" AND ");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@" OR ");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@" LIKE ");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"營運");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"營運人員");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"客服");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"客服人員");
		        m_invalid_regex_list.Add(_regex);

		        // Matches gm inside longer words too, so "Sigma" is rejected.
		        _regex = new Regex(@"gm", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"gamemaster", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"game master", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"game_master", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"星航網", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"星航網平台", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"fenvenia", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"地城守護者", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);
		        break;
		    default:
		        // Matches any run of characters other than digits, ASCII letters, Hangul syllables
		        // and compatibility jamo; ^ is also listed in the class, so it is not matched.
		        _regex = new Regex(@"[^0-9^a-z^A-Z^\uAC00-\uD7A3^\u3131-\u3163]+");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@" AND ");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@" OR ");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@" LIKE ");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"운영자");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"운영");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"영자");
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"gm", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"gamemaster", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"game master", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);

		        _regex = new Regex(@"game_master", RegexOptions.IgnoreCase);
		        m_invalid_regex_list.Add(_regex);
		        break;
		}
	}

	public void load_couponid_check_rule()
	{
		// Only digits and ASCII letters pass, so "AB-12" fails on the hyphen.
		Regex _regex = new Regex(@"[^0-9^a-z^A-Z]+");
		m_invalid_regex_list.Add(_regex);
	}
}
