using UnityEngine;

/// <summary>
/// The bridge to the device's native side.
/// </summary>
public class mgr_wrap_native : MonoBehaviour
{
	public query_empty _qy_web_start;
	public query_empty _qy_web_close;
	public community_login _login;
	public community_fri_list _fri_list;

	private static mgr_wrap_native m_singleton = null;

	public static mgr_wrap_native singleton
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

	/// <summary>
	/// The native side's message (comma-separated, field 0 its event): the record its event names,
	/// applied and kept; null for an unknown event.
	/// </summary>
	public community_msg on_community_msg(string p_msg)
	{
		community_msg _msg = null;
		switch (p_msg.Split(',')[0])
		{
			case "login":		_msg = _login = new community_login();			break;
			case "friend_list":	_msg = _fri_list = new community_fri_list();	break;
		}
		if (null != _msg)
			_msg.apply_data(p_msg);
		return _msg;
	}

	/// <summary>
	/// Ends the app on the native side; here that is the program's own quit.
	/// </summary>
	public void terminate_app()
	{
		Application.Quit();
	}

	/// <summary>
	/// A web view over the screen showing p_url, its frame p_top high; it answers _qy_web_start
	/// when the page has loaded and _qy_web_close when the player closes it.
	/// </summary>
	public UniWebView request_webviewer(string p_url, int p_top, int p_left, int p_bottom, int p_right)
	{
		UniWebView _view = new GameObject("webview").AddComponent<UniWebView>();
		_view.url = p_url;
		_view.insets = new UniWebViewEdgeInsets(p_top, p_left, p_bottom, p_right);
		query_empty _start = _qy_web_start;
		query_empty _close = _qy_web_close;
		_view.OnLoadComplete += (p_view, p_success, p_error) => { if (null != _start) _start(); };
		_view.OnWebViewShouldClose += (p_view) => { if (null != _close) _close(); return true; };
		_view.Load();
		_view.Show();
		return _view;
	}

	public void clean_webview(UniWebView p_view)
	{
		if (null != p_view)
		{
			Destroy(p_view.gameObject);
		}
	}
}
