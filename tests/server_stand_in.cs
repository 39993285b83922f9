using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

// Starts the game server stand-in (Server.exe, built beside the tests) on a free port of
// 127.0.0.1, one process for each seed, stopped when the tests end.
public static class server_stand_in
{
	static Dictionary<string, string> s_urls = new Dictionary<string, string>();

	// The service-info URL of a stand-in seeded with these options.
	public static string service_url(string p_options = "")
	{
		string _url;
		if (s_urls.TryGetValue(p_options, out _url)) return _url;
		TcpListener _free = new TcpListener(IPAddress.Loopback, 0);
		_free.Start();
		int _port = ((IPEndPoint)_free.LocalEndpoint).Port;
		_free.Stop();
		string _exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe");
		ProcessStartInfo _info = new ProcessStartInfo("mono", "\"" + _exe + "\" " + _port + " " + p_options);
		_info.UseShellExecute = false;
		_info.RedirectStandardOutput = true;
		Process _server = Process.Start(_info);
		EventHandler _stop = (s, e) => { if (!_server.HasExited) _server.Kill(); };
		AppDomain.CurrentDomain.ProcessExit += _stop;
		AppDomain.CurrentDomain.DomainUnload += _stop;
		string _line;
		while ((_line = _server.StandardOutput.ReadLine()) != null && !_line.Contains("listening")) { }
		System.Threading.Thread _drain = new System.Threading.Thread(() => { while (_server.StandardOutput.ReadLine() != null) { } });
		_drain.IsBackground = true;
		_drain.Start();
		_url = "http://127.0.0.1:" + _port + "/service_info";
		// A first answer warms it: a new process answers its first requests slowly, while the
		// frames that wait for them run on.
		new WebClient().DownloadString(_url);
		s_urls[p_options] = _url;
		return _url;
	}
}
