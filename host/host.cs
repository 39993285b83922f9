// The start: does Unity's part and no more. Builds the first scene, runs frames and reads the
// player's commands from standard input (see README.md).
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class host
{
	public const float FRAME_STEP = 1f / 30f;

	static int Main(string[] p_args)
	{
		Console.OutputEncoding = new UTF8Encoding(false);
		string _prefs = "prefs.txt";
		string _service_url = "http://127.0.0.1:8090/service_info";
		for (int _i = 0; _i + 1 < p_args.Length; _i += 2)
		{
			if (p_args[_i] == "--prefs") _prefs = p_args[_i + 1];
			if (p_args[_i] == "--service-url") _service_url = p_args[_i + 1];
		}
		use_files(_prefs);
		load_scene(_service_url);
		run(Console.In, Console.Out);
		WWW.wait_all();
		PlayerPrefs.Save();
		return 0;
	}

	// PlayerPrefs kept in p_prefs, and the bundle cache beside it (prefs.txt: prefs.cache.txt).
	public static void use_files(string p_prefs)
	{
		PlayerPrefs.use_file(p_prefs);
		Caching.use_file(Path.ChangeExtension(p_prefs, ".cache.txt"));
	}

	// The first scene: the managers' object, kept across scene loads, with the scene's settings
	// (the service-info URL points at the server stand-in), then scene 0 (the UI root and the
	// logo), which a restart loads again.
	public static GameObject load_scene(string p_service_url)
	{
		EngineLoop.reset();
		GameObject _mgr = new GameObject("managers");
		_mgr.SetActive(false);
		_mgr.AddComponent<DontDestroyOnLoad>();
		_mgr.AddComponent<mgr_resource>();
		_mgr.AddComponent<table_resource>();
		_mgr.AddComponent<table_string>();
		_mgr.AddComponent<table_coding_string>();
		_mgr.AddComponent<table_avatar_transcend>();
		_mgr.AddComponent<table_trial_dungeon>();
		_mgr.AddComponent<table_weapon>();
		_mgr.AddComponent<table_weekly_dungeon>();
		_mgr.AddComponent<table_banned_word>();
		_mgr.AddComponent<table_scene>();
		_mgr.AddComponent<table_quest>();
		_mgr.AddComponent<table_episode>();
		_mgr.AddComponent<table_local_map>();
		_mgr.AddComponent<table_enemy>();
		_mgr.AddComponent<table_reward>();
		_mgr.AddComponent<table_gachapon>();
		_mgr.AddComponent<table_avatar>();
		_mgr.AddComponent<table_item>();
		_mgr.AddComponent<table_consume_item>();
		_mgr.AddComponent<table_common>();
		_mgr.AddComponent<table_quest_form>();
		_mgr.AddComponent<table_skill>();
		_mgr.AddComponent<table_buff>();
		_mgr.AddComponent<table_buff_string>();
		FenteRio.service_info _service_info = _mgr.AddComponent<FenteRio.service_info>();
		_service_info.m_e_access_server_type = FenteRio.eServerURL.Develop_External;
		_service_info.m_serviceinfo_dev_url = p_service_url;
		_mgr.AddComponent<mgr_inven>();
		mgr_gui _gui = _mgr.AddComponent<mgr_gui>();
		prefabs.wire_avatar_info(_gui);
		prefabs.wire_arena(_gui);
		prefabs.wire_battle(_gui);
		prefabs.wire_shop(_gui);
		prefabs.wire_mail(_gui);
		_gui.m_res_ui = new int[(int)e_panel_type._e_max];
		_gui.m_res_ui[(int)e_panel_type._e_msg] = 1;
		_gui.m_res_ui[(int)e_panel_type._e_loader_msg] = 2;
		prefabs.wire_training(_gui);
		prefabs.wire_title(_gui);
		_gui.m_lst_obj_class_icon = new string[] { "icon_class_knight", "icon_class_magician", "icon_class_assassin" };
		_mgr.AddComponent<mgr_loader>();
		_mgr.AddComponent<mgr_reset>();
		_mgr.AddComponent<mgr_prologue>();
		_mgr.AddComponent<mgr_network>();
		_mgr.AddComponent<mgr_wrap_native>();
		_mgr.AddComponent<mgr_wrap_net>();
		_mgr.AddComponent<mgr_quest>();
		_mgr.AddComponent<mgr_dgs>();
		_mgr.AddComponent<mgr_obj>();
		_mgr.AddComponent<mgr_sound>()._audio_bgm = _mgr.AddComponent<AudioSource>();
		_mgr.AddComponent<mgr_input>();
		_mgr.AddComponent<mgr_blackboard>();
		_mgr.AddComponent<FenteRio.web>();
		_mgr.AddComponent<mgr_charge>();
		_mgr.AddComponent<mgr_dungeon_map>();
		prefabs.wire_input(_mgr);
		_mgr.AddComponent<mgr_notice_point>();
		_mgr.AddComponent<mgr_fake_server__refresh>();
		_mgr.SetActive(true);

		EngineLoop.add_scene(build_title_scene);
		EngineLoop.add_scene(build_stage_scene);
		Application.LoadLevel(0);
		return _mgr;
	}

	static void build_title_scene()
	{
		mgr_gui _gui = build_ui_roots();
		GameObject _logo = new GameObject("panel_logo_title");
		_logo.transform.parent = _gui.m_ui_2d_anchor[(int)e_ui_anchor._e_center].transform;
		_logo.AddComponent<ui_panel_logo_title>();
	}

	// Level 1, a stage: its UI root and its camera; the stage's own objects come from its prefab.
	static void build_stage_scene()
	{
		build_ui_roots();
		GameObject _cam = new GameObject("stage_camera");
		_cam.AddComponent<Camera>();
		_cam.AddComponent<dh_camera>();
	}

	// Each scene's UI roots: the 2D one (with its UICamera) and the top one with its top layer.
	static mgr_gui build_ui_roots()
	{
		mgr_gui _gui = mgr_gui.singleton;
		_gui.m_ui_2d_anchor = anchors("ui_root");
		_gui.m_ui_2d_anchor[0].transform.parent.gameObject.AddComponent<UICamera>();
		_gui.m_ui_top_anchor = anchors("ui_top");
		_gui.m_ui_3d_anchor = new GameObject("ui_3d");
		_gui._ui_top_layer = new GameObject("top_layer");
		_gui._ui_top_layer.transform.parent = _gui.m_ui_top_anchor[(int)e_ui_anchor._e_center].transform;
		_gui._ui_top_layer.AddComponent<ui_panel_top_layer>();
		return _gui;
	}

	static GameObject[] anchors(string p_root)
	{
		GameObject _root = new GameObject(p_root);
		string[] _names = Enum.GetNames(typeof(e_ui_anchor));
		GameObject[] _anchors = new GameObject[_names.Length];
		for (int _i = 0; _i < _names.Length; ++_i)
		{
			_anchors[_i] = new GameObject("anchor" + _names[_i]);
			_anchors[_i].transform.parent = _root.transform;
		}
		return _anchors;
	}

	public static void frames(int p_count)
	{
		for (int _i = 0; _i < p_count && !Application.quit_requested; ++_i)
		{
			EngineLoop.tick(FRAME_STEP);
			Input.clear_frame();
		}
	}

	// A tap at screen (X, Y) as Unity gives it: the touch begins (the mouse button goes down) for
	// a frame, then ends (the button comes up) the next.
	public static void touch(float p_x, float p_y)
	{
		Vector3 _pos = new Vector3(p_x, p_y, 0f);
		Input.mouse(0, true, _pos);
		Input.s_touches.Add(new Touch { position = new Vector2(p_x, p_y), phase = TouchPhase.Began, tapCount = 1 });
		frames(1);
		Input.mouse(0, false, _pos);
		Input.s_touches.Add(new Touch { position = new Vector2(p_x, p_y), phase = TouchPhase.Ended, tapCount = 1 });
		frames(1);
	}

	// A drag from screen (X1, Y1) to (X2, Y2) as Unity gives it: the touch begins (the mouse
	// button goes down), moves a step each frame for p_frames frames with the button held, then
	// ends (the button comes up).
	public static void drag(float p_x1, float p_y1, float p_x2, float p_y2, int p_frames)
	{
		Vector3 _from = new Vector3(p_x1, p_y1, 0f);
		Vector3 _step = (new Vector3(p_x2, p_y2, 0f) - _from) / p_frames;
		Input.mouse(0, true, _from);
		Input.s_touches.Add(new Touch { position = _from, phase = TouchPhase.Began, tapCount = 1 });
		frames(1);
		for (int _i = 1; _i <= p_frames; ++_i)
		{
			Input.mousePosition = _from + _step * _i;
			Input.s_touches.Add(new Touch { position = Input.mousePosition, deltaPosition = _step, phase = TouchPhase.Moved, tapCount = 1 });
			frames(1);
		}
		Input.mouse(0, false, Input.mousePosition);
		Input.s_touches.Add(new Touch { position = Input.mousePosition, phase = TouchPhase.Ended, tapCount = 1 });
		frames(1);
	}

	// One command a line until quit, the end of input, or Application.Quit.
	public static void run(TextReader p_in, TextWriter p_out)
	{
		string _line;
		while (!Application.quit_requested && (_line = p_in.ReadLine()) != null)
		{
			string[] _w = _line.Trim().Split(new char[] { ' ' }, _line.StartsWith("drag") ? 6 : 4, StringSplitOptions.RemoveEmptyEntries);
			if (_w.Length == 0) continue;
			try
			{
				if (!command(_w, p_out)) return;
			}
			catch (Exception _e)
			{
				p_out.WriteLine("error: " + _e.Message);
			}
		}
	}

	static bool command(string[] p_w, TextWriter p_out)
	{
		switch (p_w[0])
		{
		case "frames":
			frames(p_w.Length > 1 ? int.Parse(p_w[1]) : 1);
			break;
		case "show":
			p_out.Write(show());
			break;
		case "click":
			click(p_w[1], p_w[2], p_w.Length > 3 ? p_w[3] : null);
			break;
		case "type":
			type(p_w[1], p_w[2], p_w.Length > 3 ? p_w[3] : string.Empty);
			break;
		case "key":
			if (p_w[1] != "escape") throw new ArgumentException("unknown key " + p_w[1]);
			Input.release_key(KeyCode.Escape);
			frames(1);
			break;
		case "touch":
			touch(number(p_w[1]), number(p_w[2]));
			break;
		case "drag":
			drag(number(p_w[1]), number(p_w[2]), number(p_w[3]), number(p_w[4]), p_w.Length > 5 ? int.Parse(p_w[5]) : 10);
			break;
		case "sleep":
			System.Threading.Thread.Sleep((int)(number(p_w[1]) * 1000f));
			break;
		case "quit":
			return false;
		default:
			p_out.WriteLine("unknown command: " + p_w[0]);
			break;
		}
		return true;
	}

	static float number(string p_word)
	{
		return float.Parse(p_word, CultureInfo.InvariantCulture);
	}

	// The newest active component of that type name, as the top of the screen; TYPE:N the Nth
	// of them from the first (0), as a list's rows or a picker's buttons.
	public static Component find(string p_type)
	{
		string[] _name = p_type.Split(':');
		List<Component> _found = new List<Component>();
		foreach (GameObject _go in EngineLoop.all_objects())
		{
			if (!_go.activeInHierarchy) continue;
			foreach (MonoBehaviour _c in _go.GetComponents<MonoBehaviour>())
				if (_c.GetType().Name == _name[0]) _found.Add(_c);
		}
		if (_found.Count == 0) throw new ArgumentException("no active " + _name[0]);
		return _found[_name.Length > 1 ? int.Parse(_name[1]) : _found.Count - 1];
	}

	// What a prefab's button does: calls the method on the component.
	public static void click(string p_type, string p_method, string p_arg)
	{
		Component _c = find(p_type);
		foreach (MethodInfo _m in _c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (_m.Name != p_method || _m.GetParameters().Length != (p_arg == null ? 0 : 1)) continue;
			object[] _args = p_arg == null ? null : new object[] { convert(p_arg, _m.GetParameters()[0].ParameterType) };
			_m.Invoke(_c, _args);
			return;
		}
		throw new ArgumentException("no method " + p_type + "." + p_method);
	}

	static object convert(string p_arg, Type p_type)
	{
		if (p_type.IsEnum) return Enum.Parse(p_type, p_arg);
		return Convert.ChangeType(p_arg, p_type, System.Globalization.CultureInfo.InvariantCulture);
	}

	// Text into the component's UIInput field.
	public static void type(string p_type, string p_field, string p_text)
	{
		Component _c = find(p_type);
		FieldInfo _f = _c.GetType().GetField(p_field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		((UIInput)_f.GetValue(_c)).value = p_text;
	}

	// Each active panel with the text of its active labels, then the value of its active bars.
	public static string show()
	{
		StringBuilder _sb = new StringBuilder();
		foreach (GameObject _go in EngineLoop.all_objects())
		{
			if (!_go.activeInHierarchy) continue;
			foreach (ui_panel_base _panel in _go.GetComponents<ui_panel_base>())
			{
				_sb.Append(_panel.GetType().Name);
				foreach (UILabel _lbl in _go.GetComponentsInChildren<UILabel>())
					if (_lbl.text.Length > 0) _sb.Append(" | ").Append(_lbl.text.Replace("\n", " "));
				foreach (UIProgressBar _bar in _go.GetComponentsInChildren<UIProgressBar>())
					_sb.Append(" | bar ").Append(_bar.value.ToString("0.##", CultureInfo.InvariantCulture));
				_sb.AppendLine();
			}
		}
		return _sb.ToString();
	}
}
