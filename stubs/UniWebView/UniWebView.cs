// Stand-in for the UniWebView plug-in's UniWebView component (a native web view over the game).
// There is no native view here: Load fetches the page at url through WWW and keeps its text,
// Show/Hide set whether it is shown, and the owner hears of the load and of the player closing the
// view through the events it subscribes to, as with the plug-in.
using System.Collections;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate(UniWebView p_web_view, bool p_success, string p_error_message);
	public delegate bool WebViewShouldCloseDelegate(UniWebView p_web_view);

	public event LoadCompleteDelegate OnLoadComplete;
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;

	public string url;
	public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);

	// What the native view would show: whether it is on screen, and the text of the loaded page.
	public bool m_shown;
	public string m_page_text;

	public void Load()
	{
		Load(url);
	}

	public void Load(string p_url)
	{
		url = p_url;
		StopAllCoroutines();
		StartCoroutine(load_page(p_url));
	}

	IEnumerator load_page(string p_url)
	{
		WWW _www = new WWW(p_url);
		yield return _www;
		m_page_text = _www.error == null ? _www.text : null;
		Debug.Log("UniWebView: loaded " + p_url + (_www.error == null ? string.Empty : " (error: " + _www.error + ")"));
		if (OnLoadComplete != null) OnLoadComplete(this, _www.error == null, _www.error);
	}

	public void Show()
	{
		m_shown = true;
	}

	public void Hide()
	{
		m_shown = false;
	}

	// The player closing the shown view (Android's back key or the toolbar's Done button): the owner
	// is asked through OnWebViewShouldClose, and unless it answers false the view hides and is
	// destroyed.
	public void press_close()
	{
		if (!m_shown) return;
		bool _close = OnWebViewShouldClose == null || OnWebViewShouldClose(this);
		if (!_close) return;
		Hide();
		Destroy(this);
	}
}
