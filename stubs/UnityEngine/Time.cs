// Stand-in for the Unity engine's Time, Debug (to standard output) and Application (Quit sends
// OnApplicationQuit and ends the host's loop; OpenURL is logged, there is no browser here).
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float unscaledDeltaTime;
		public static float smoothDeltaTime;
		public static float time;
		public static float unscaledTime;
		public static float realtimeSinceStartup;
		public static float timeSinceLevelLoad;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;

		internal static void reset()
		{
			deltaTime = unscaledDeltaTime = smoothDeltaTime = time = unscaledTime = realtimeSinceStartup = timeSinceLevelLoad = 0f;
			timeScale = 1f;
			frameCount = 0;
		}

		internal static void advance(float p_delta)
		{
			unscaledDeltaTime = p_delta;
			// smoothDeltaTime is just this frame's scaled delta, with none of Unity's smoothing
			// over frames.
			deltaTime = smoothDeltaTime = p_delta * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
			unscaledTime += p_delta;
			// realtimeSinceStartup adds the delta the host passes in, not wall-clock time as in
			// Unity, so it follows the simulated frames.
			realtimeSinceStartup += p_delta;
			++frameCount;
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild = true;

		public static void Log(object p_message) { Console.WriteLine(p_message); }
		public static void Log(object p_message, Object p_context) { Console.WriteLine(p_message); }
		public static void LogWarning(object p_message) { Console.WriteLine("Warning: " + p_message); }
		public static void LogWarning(object p_message, Object p_context) { LogWarning(p_message); }
		public static void LogError(object p_message) { Console.WriteLine("Error: " + p_message); }
		public static void LogError(object p_message, Object p_context) { LogError(p_message); }
		public static void LogException(Exception p_e) { Console.WriteLine("Exception: " + p_e); }
		public static void LogFormat(string p_format, params object[] p_args) { Console.WriteLine(p_format, p_args); }
		public static void LogErrorFormat(string p_format, params object[] p_args) { Console.WriteLine("Error: " + string.Format(p_format, p_args)); }
		public static void Break() { }
		public static void DrawLine(Vector3 p_from, Vector3 p_to, Color p_color) { }
		public static void DrawRay(Vector3 p_from, Vector3 p_dir, Color p_color) { }
	}

	public enum RuntimePlatform { WindowsEditor, OSXEditor, Android, IPhonePlayer, WindowsPlayer, LinuxPlayer }

	public enum SystemLanguage { Korean, English, ChineseTraditional, Chinese, Japanese, Unknown }

	public static class Application
	{
		internal static bool s_quit;
		public static string s_last_url;

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static bool isEditor = false;
		public static bool isPlaying = true;
		public static string version = "1.0.0";
		public static int targetFrameRate = 60;
		public static bool runInBackground;
		public static string persistentDataPath = System.IO.Path.GetTempPath();
		public static string dataPath = AppDomain.CurrentDomain.BaseDirectory;
		public static string streamingAssetsPath = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// This is a fixed language, not the machine's own as Unity reports it.
		/// </summary>
		public static SystemLanguage systemLanguage = SystemLanguage.Korean;

		public static bool quit_requested { get { return s_quit; } }

		// Unity's quit: every live script gets OnApplicationQuit, once.
		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			if (s_quit) return;
			s_quit = true;
			EngineLoop.send_quit();
		}

		public static int loadedLevel { get { return EngineLoop.s_level; } }

		public static void LoadLevel(int p_level) { EngineLoop.load_scene(p_level); }

		public static void OpenURL(string p_url)
		{
			s_last_url = p_url;
			Console.WriteLine("Application.OpenURL " + p_url);
		}
	}
}
