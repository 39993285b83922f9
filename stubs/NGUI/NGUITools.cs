// Stand-in for NGUI's NGUITools: AddChild (a prefab instantiated under a parent, on the parent's
// layer, local transform reset) and StripSymbols (NGUI's inline markup removed: colours such as
// [FF0000] and [-], [b] [i] [u] [s] [c] [sub] [sup] with their closings, [url=...] [/url]).
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUITools
{
	static readonly Regex s_symbols = new Regex(@"\[(?:-|/?[biusc]|/?sub|/?sup|/url|url=[^\]]*|[0-9A-Fa-f]{2}|[0-9A-Fa-f]{6}|[0-9A-Fa-f]{8})\]");

	public static GameObject AddChild(GameObject p_parent, GameObject p_prefab)
	{
		GameObject _go = Object.Instantiate(p_prefab);
		if (_go != null && p_parent != null)
		{
			Transform _t = _go.transform;
			_t.parent = p_parent.transform;
			_t.localPosition = Vector3.zero;
			_t.localRotation = Quaternion.identity;
			_t.localScale = Vector3.one;
			_go.layer = p_parent.layer;
		}
		return _go;
	}

	public static string StripSymbols(string p_text)
	{
		return p_text == null ? null : s_symbols.Replace(p_text, "");
	}
}
