// Stand-in for the bundle manager's DownloadManager: the one manager object (Instance) reads the
// bundle list at the download URL (SetManualUrl) once it is set; ConfigLoaded tells when the list
// is read and BuildStates gives its bundles. StartDownload fetches a bundle file through WWW from
// the download URL + "/" + file; GetWWW gives the finished download, GetError the error of a
// failed one, ProgressOfBundles how far a set of files has come (by their listed sizes). The list
// is plain UTF-8 text, one line per bundle: name<TAB>version<TAB>size.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DownloadManager : MonoBehaviour
{
	static DownloadManager s_instance;
	static string s_download_url;

	bool m_config_loaded;
	List<BundleBuildState> m_build_states = new List<BundleBuildState>();
	Dictionary<string, WWW> m_downloading = new Dictionary<string, WWW>();
	Dictionary<string, WWW> m_succeeded = new Dictionary<string, WWW>();
	Dictionary<string, string> m_failed = new Dictionary<string, string>();

	public static DownloadManager Instance
	{
		get
		{
			// A fresh start of the engine (EngineLoop.reset) leaves the old manager out of the scene.
			if (s_instance == null || !EngineLoop.all_objects().Contains(s_instance.gameObject))
			{
				GameObject _go = new GameObject("DownloadManager");
				DontDestroyOnLoad(_go);
				s_instance = _go.AddComponent<DownloadManager>();
			}
			return s_instance;
		}
	}

	public static void SetManualUrl(string p_url)
	{
		s_download_url = p_url;
		if (s_instance != null) s_instance.load_config();
	}

	public bool ConfigLoaded { get { return m_config_loaded; } }

	public BundleBuildState[] BuildStates { get { return m_build_states.ToArray(); } }

	void Awake()
	{
		s_instance = this;
		load_config();
	}

	void load_config()
	{
		if (string.IsNullOrEmpty(s_download_url)) return;
		m_config_loaded = false;
		StopAllCoroutines();
		StartCoroutine(read_bundle_list(s_download_url));
	}

	IEnumerator read_bundle_list(string p_url)
	{
		WWW _www = new WWW(p_url);
		yield return _www;
		if (_www.error != null)
		{
			Debug.LogError("DownloadManager: cannot read the bundle list at " + p_url + ": " + _www.error);
			yield break;
		}
		m_build_states.Clear();
		foreach (string _line in _www.text.Split('\n'))
		{
			string[] _fields = _line.TrimEnd('\r').Split('\t');
			BundleBuildState _state = new BundleBuildState();
			if (_fields.Length < 3 || !int.TryParse(_fields[1], out _state.version) || !long.TryParse(_fields[2], out _state.size))
			{
				if (_line.Trim().Length > 0) Debug.LogError("DownloadManager: bad line in the bundle list: " + _line);
				continue;
			}
			_state.bundleName = _fields[0];
			m_build_states.Add(_state);
		}
		m_config_loaded = true;
	}

	BundleBuildState find_state(string p_file)
	{
		foreach (BundleBuildState _state in m_build_states)
			if (_state.bundleName + ".assetBundle" == p_file) return _state;
		return null;
	}

	// A started download whose answer has come moves to the finished or the failed ones.
	void settle(string p_file)
	{
		WWW _www;
		if (!m_downloading.TryGetValue(p_file, out _www) || !_www.isDone) return;
		m_downloading.Remove(p_file);
		if (_www.error != null)
		{
			m_failed[p_file] = _www.error;
			return;
		}
		m_succeeded[p_file] = _www;
		BundleBuildState _state = find_state(p_file);
		if (_state != null) Caching.store(_www.url, _state.version);
	}

	// Starts fetching a bundle file unless it is already coming or come; a failed one is tried again.
	public void StartDownload(string p_file)
	{
		settle(p_file);
		if (m_downloading.ContainsKey(p_file) || m_succeeded.ContainsKey(p_file)) return;
		m_failed.Remove(p_file);
		m_downloading[p_file] = new WWW(s_download_url + "/" + p_file);
	}

	public string GetError(string p_file)
	{
		settle(p_file);
		string _error;
		return m_failed.TryGetValue(p_file, out _error) ? _error : null;
	}

	public WWW GetWWW(string p_file)
	{
		settle(p_file);
		WWW _www;
		return m_succeeded.TryGetValue(p_file, out _www) ? _www : null;
	}

	public float ProgressOfBundles(string[] p_files)
	{
		float _total = 0f;
		float _done = 0f;
		foreach (string _file in p_files)
		{
			settle(_file);
			BundleBuildState _state = find_state(_file);
			float _weight = _state != null && _state.size > 0 ? _state.size : 1f;
			_total += _weight;
			WWW _www;
			if (m_succeeded.ContainsKey(_file)) _done += _weight;
			else if (m_downloading.TryGetValue(_file, out _www)) _done += _weight * _www.progress;
		}
		return _total > 0f ? _done / _total : 0f;
	}

	public void DisposeWWW(string p_file)
	{
		WWW _www;
		if (!m_succeeded.TryGetValue(p_file, out _www)) return;
		_www.Dispose();
		m_succeeded.Remove(p_file);
	}

	// Drops the downloads under way; their answers are not waited for.
	public void StopAll()
	{
		m_downloading.Clear();
	}
}
