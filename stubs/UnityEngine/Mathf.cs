// Stand-in for the Unity engine's Mathf and Random.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;
		public const float Infinity = float.PositiveInfinity;
		public const float Epsilon = float.Epsilon;

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int i) { return Math.Abs(i); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float MoveTowards(float cur, float target, float max) { return Abs(target - cur) <= max ? target : cur + Math.Sign(target - cur) * max; }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
		public static float Ceil(float f) { return (float)Math.Ceiling(f); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Round(float f) { return (float)Math.Round(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
		/// <summary>
		/// The tolerance never falls below 1e-6, so Approximately(0f, 5e-7f) is true here but false
		/// in Unity, whose tolerance near zero is a few float epsilons.
		/// </summary>
		public static bool Approximately(float a, float b) { return Abs(a - b) < 1e-6f * Max(1f, Max(Abs(a), Abs(b))); }
	}

	public static class Random
	{
		static System.Random s_rnd = new System.Random();

		public static void InitState(int p_seed) { s_rnd = new System.Random(p_seed); }
		public static float value { get { return (float)s_rnd.NextDouble(); } }
		public static int Range(int p_min, int p_max) { return p_max <= p_min ? p_min : s_rnd.Next(p_min, p_max); }
		/// <summary>
		/// p_max is never returned, as NextDouble stays below 1; Unity's float Range includes it.
		/// </summary>
		public static float Range(float p_min, float p_max) { return p_min + (float)s_rnd.NextDouble() * (p_max - p_min); }
	}
}
