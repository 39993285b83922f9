// Stand-in for the Unity engine's WWW: a real HTTP GET, or POST when it has a body. A coroutine
// that yields it resumes once the answer has arrived; error holds the status text on failure.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		// How long a frame waits for an answer that a coroutine yields on.
		public static int s_timeout_ms = 15000;

		Task m_task;
		public string url;
		public byte[] bytes = new byte[0];
		public string error;

		public WWW(string p_url) : this(p_url, null) { }

		static System.Collections.Generic.List<Task> s_tasks = new System.Collections.Generic.List<Task>();

		public WWW(string p_url, byte[] p_post_data)
		{
			url = p_url;
			m_task = Task.Run(() => fetch(p_post_data));
			lock (s_tasks) { s_tasks.RemoveAll(_t => _t.IsCompleted); s_tasks.Add(m_task); }
		}

		// The host waits for the requests still out (a quit's logout) before the process ends.
		public static void wait_all()
		{
			Task[] _tasks;
			lock (s_tasks) { _tasks = s_tasks.ToArray(); s_tasks.Clear(); }
			Task.WaitAll(_tasks, s_timeout_ms);
		}

		void fetch(byte[] p_post_data)
		{
			try
			{
				HttpWebRequest _req = (HttpWebRequest)WebRequest.Create(url);
				_req.Timeout = s_timeout_ms;
				if (p_post_data != null)
				{
					_req.Method = "POST";
					_req.ContentType = "application/x-www-form-urlencoded";
					using (Stream _s = _req.GetRequestStream()) _s.Write(p_post_data, 0, p_post_data.Length);
				}
				using (HttpWebResponse _res = (HttpWebResponse)_req.GetResponse())
					bytes = read_all(_res.GetResponseStream());
			}
			catch (WebException _e)
			{
				HttpWebResponse _res = _e.Response as HttpWebResponse;
				error = _res != null ? (int)_res.StatusCode + " " + _res.StatusDescription : _e.Message;
			}
			catch (Exception _e)
			{
				error = _e.Message;
			}
		}

		static byte[] read_all(Stream p_s)
		{
			MemoryStream _ms = new MemoryStream();
			p_s.CopyTo(_ms);
			return _ms.ToArray();
		}

		public bool isDone { get { return m_task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public string data { get { return text; } }
		public AssetBundle assetBundle { get { AssetBundle _b = new AssetBundle(); _b.name = url; return _b; } }

		internal bool wait_done()
		{
			if (!m_task.IsCompleted && !m_task.Wait(s_timeout_ms)) error = "timeout";
			return true;
		}

		public void Dispose() { }
	}
}
