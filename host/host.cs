// The start: does Unity's part and no more. Builds the first scene, runs frames and reads the
// player's commands from standard input (see README.md).
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class host
{
	public const float FRAME_STEP = 1f / 30f;

	static int Main(string[] p_args)
	{
		Console.OutputEncoding = new UTF8Encoding(false);
		string _prefs = "prefs.txt";
		for (int _i = 0; _i + 1 < p_args.Length; _i += 2)
		{
			if (p_args[_i] == "--prefs") _prefs = p_args[_i + 1];
		}
		PlayerPrefs.use_file(_prefs);
		load_scene();
		run(Console.In, Console.Out);
		PlayerPrefs.Save();
		return 0;
	}

	// The first scene: the managers' object, kept across scene loads.
	public static GameObject load_scene()
	{
		EngineLoop.reset();
		GameObject _mgr = new GameObject("managers");
		_mgr.AddComponent<DontDestroyOnLoad>();
		return _mgr;
	}

	public static void frames(int p_count)
	{
		for (int _i = 0; _i < p_count && !Application.quit_requested; ++_i)
		{
			EngineLoop.tick(FRAME_STEP);
			Input.clear_frame();
		}
	}

	// One command a line until quit, the end of input, or Application.Quit.
	public static void run(TextReader p_in, TextWriter p_out)
	{
		string _line;
		while (!Application.quit_requested && (_line = p_in.ReadLine()) != null)
		{
			string[] _w = _line.Trim().Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (_w.Length == 0) continue;
			switch (_w[0])
			{
			case "frames":
				frames(_w.Length > 1 ? int.Parse(_w[1]) : 1);
				break;
			case "show":
				p_out.Write(show());
				break;
			case "quit":
				return;
			default:
				p_out.WriteLine("unknown command: " + _w[0]);
				break;
			}
		}
	}

	// Each active object at the root of the scene, with its active children indented.
	public static string show()
	{
		StringBuilder _sb = new StringBuilder();
		foreach (GameObject _go in EngineLoop.all_objects())
			if (_go.transform.parent == null && _go.activeInHierarchy) describe(_go.transform, 0, _sb);
		return _sb.ToString();
	}

	static void describe(Transform p_tr, int p_depth, StringBuilder p_sb)
	{
		p_sb.Append(' ', p_depth * 2).AppendLine(p_tr.name);
		foreach (Transform _c in p_tr)
			if (_c.gameObject.activeInHierarchy) describe(_c, p_depth + 1, p_sb);
	}
}
