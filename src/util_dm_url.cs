using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The download addresses of the patch's bundle files: the patch URL plus "/" and the file name.
/// </summary>
public class util_dm_url
{
	public string _url = string.Empty;
	public Dictionary<string, string> _dic_url = new Dictionary<string, string>();

	public void SetManualUrl(string p_url)
	{
		_url = p_url;
	}

	/// <summary>
	/// The address of each bundle file that the download manager lists.
	/// </summary>
	public void build_url()
	{
		_dic_url.Clear();
		foreach (BundleBuildState _state in DownloadManager.Instance.BuildStates)
		{
			string _file = _state.bundleName + ".assetBundle";
			_dic_url[_file] = _url + "/" + _file;
		}
	}

	public bool is_version_cached(string p_file, int p_version)
	{
		string _file_url = null;
		if (!_dic_url.TryGetValue(p_file, out _file_url))
		{
			return false;
		}
		return Caching.IsVersionCached(_file_url, p_version);
	}
}
