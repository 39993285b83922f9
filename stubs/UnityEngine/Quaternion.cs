// Stand-in for the Unity engine's Quaternion: identity, Euler angles, AngleAxis, LookRotation,
// products with quaternions and vectors.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float p_x, float p_y, float p_z, float p_w) { x = p_x; y = p_y; z = p_z; w = p_w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float p_angle, Vector3 p_axis)
		{
			Vector3 _a = p_axis.normalized;
			double _h = p_angle * Mathf.Deg2Rad * 0.5;
			float _s = (float)Math.Sin(_h);
			return new Quaternion(_a.x * _s, _a.y * _s, _a.z * _s, (float)Math.Cos(_h));
		}

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(Vector3 p_euler)
		{
			return AngleAxis(p_euler.y, Vector3.up) * AngleAxis(p_euler.x, Vector3.right) * AngleAxis(p_euler.z, Vector3.forward);
		}

		public static Quaternion Euler(float x, float y, float z) { return Euler(new Vector3(x, y, z)); }

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 _f = this * Vector3.forward;
				Vector3 _u = this * Vector3.up;
				float _pitch = (float)(Math.Asin(Mathf.Clamp(-_f.y, -1f, 1f)) * Mathf.Rad2Deg);
				float _yaw = (float)(Math.Atan2(_f.x, _f.z) * Mathf.Rad2Deg);
				Quaternion _no_roll = Euler(_pitch, _yaw, 0f);
				Vector3 _u0 = _no_roll * Vector3.up;
				float _roll = Vector3.Angle(_u0, _u) * Math.Sign(Vector3.Dot(Vector3.Cross(_u0, _u), _f) + 1e-9f);
				return new Vector3(wrap(_pitch), wrap(_yaw), wrap(_roll));
			}
			set { this = Euler(value); }
		}

		static float wrap(float p_a) { p_a %= 360f; return p_a < 0f ? p_a + 360f : p_a; }

		public static Quaternion LookRotation(Vector3 p_forward) { return LookRotation(p_forward, Vector3.up); }

		public static Quaternion LookRotation(Vector3 p_forward, Vector3 p_up)
		{
			Vector3 _f = p_forward.normalized;
			if (_f.sqrMagnitude == 0f) return identity;
			float _yaw = (float)(Math.Atan2(_f.x, _f.z) * Mathf.Rad2Deg);
			float _pitch = (float)(Math.Asin(Mathf.Clamp(-_f.y, -1f, 1f)) * Mathf.Rad2Deg);
			// p_up is ignored here, so the result always has zero roll about world up; Unity turns
			// the result's up toward p_up.
			return Euler(_pitch, _yaw, 0f);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float _dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (_dot < 0f) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); _dot = -_dot; }
			// This is a normalized linear blend, not Unity's spherical one, so the angle is uneven
			// in t: from identity to 90 degrees about y, t = 0.25 gives about 21.6 degrees, not
			// 22.5.
			Quaternion _r = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float _m = (float)Math.Sqrt(_r.x * _r.x + _r.y * _r.y + _r.z * _r.z + _r.w * _r.w);
			return new Quaternion(_r.x / _m, _r.y / _m, _r.z / _m, _r.w / _m);
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { return Slerp(a, b, t); }

		public static float Angle(Quaternion a, Quaternion b)
		{
			float _dot = Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w);
			return (float)(Math.Acos(Math.Min(_dot, 1f)) * 2.0 * Mathf.Rad2Deg);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion _p = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
			return new Vector3(_p.x, _p.y, _p.z);
		}

		public static bool operator ==(Quaternion a, Quaternion b) { return Angle(a, b) < 1e-3f; }
		public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
		public override bool Equals(object o) { return o is Quaternion && this == (Quaternion)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode() ^ w.GetHashCode(); }
	}
}
