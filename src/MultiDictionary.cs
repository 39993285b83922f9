using System.Collections.Generic;

/// <summary>
/// Several values a key. Remove by value takes the value out of whichever key holds it.
/// </summary>
public class MultiDictionary<TKey, TValue>
{
	Dictionary<TKey, List<TValue>> _dic = new Dictionary<TKey, List<TValue>>();

	public void Add(TKey p_key, TValue p_value)
	{
		List<TValue> _lst;
		if (!_dic.TryGetValue(p_key, out _lst))
		{
			_lst = new List<TValue>();
			_dic.Add(p_key, _lst);
		}
		_lst.Add(p_value);
	}

	public bool Remove(TValue p_value)
	{
		foreach (KeyValuePair<TKey, List<TValue>> _pair in _dic)
		{
			if (_pair.Value.Remove(p_value))
			{
				if (0 == _pair.Value.Count)
				{
					_dic.Remove(_pair.Key);
				}
				return true;
			}
		}
		return false;
	}

	public void Clear()
	{
		_dic.Clear();
	}
}
