using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads assets by bundle and name: from a downloaded bundle once it is added, else from the
/// built-in resources.
/// </summary>
public class mgr_resource : MonoBehaviour
{
	public Dictionary<string, AssetBundle> _dic_bundle = new Dictionary<string, AssetBundle>();

	private static mgr_resource m_singleton = null;

	public static mgr_resource singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
	}

	public void add_assetbundle(string p_bundle, AssetBundle p_asset)
	{
		_dic_bundle[p_bundle] = p_asset;
	}

	public UnityEngine.Object Load(string p_bundle, string p_name)
	{
		return Load(p_bundle, p_name, typeof(UnityEngine.Object));
	}

	public UnityEngine.Object Load(string p_bundle, string p_name, Type p_type)
	{
		AssetBundle _bundle = null;
		if (_dic_bundle.TryGetValue(p_bundle, out _bundle) && null != _bundle)
		{
			return _bundle.Load(p_name, p_type);
		}
		return Resources.Load(p_name, p_type);
	}
}
