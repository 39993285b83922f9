// Stand-in for the Unity engine's Transform: parent and children, local and world position,
// rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal List<Transform> m_children = new List<Transform>();
		Transform m_parent;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform p_parent) { SetParent(p_parent, true); }

		public void SetParent(Transform p_parent, bool p_world_position_stays)
		{
			Vector3 _pos = position;
			Quaternion _rot = rotation;
			bool _was_active = gameObject.activeInHierarchy;
			set_parent_raw(p_parent);
			if (p_world_position_stays)
			{
				position = _pos;
				rotation = _rot;
			}
			bool _now_active = gameObject.activeInHierarchy;
			if (_was_active && !_now_active) gameObject.disable_tree();
			else if (!_was_active && _now_active) gameObject.awake_tree();
		}

		internal void set_parent_raw(Transform p_parent)
		{
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = p_parent;
			if (p_parent != null) p_parent.m_children.Add(this);
		}

		internal void copy_from(Transform p_src)
		{
			localPosition = p_src.localPosition;
			localRotation = p_src.localRotation;
			localScale = p_src.localScale;
		}

		public Transform root { get { return m_parent == null ? this : m_parent.root; } }
		public int childCount { get { return m_children.Count; } }
		public Transform GetChild(int p_index) { return m_children[p_index]; }
		public IEnumerator GetEnumerator() { return new List<Transform>(m_children).GetEnumerator(); }

		public void DetachChildren()
		{
			// Children keep their local values as world values, so a child under a moved, rotated
			// or scaled parent jumps, and its activation is not rechecked; Unity keeps each
			// child's world placement.
			foreach (Transform _c in m_children.ToArray()) _c.set_parent_raw(null);
		}

		public Transform Find(string p_name)
		{
			string[] _parts = p_name.Split(new char[] { '/' }, 2);
			foreach (Transform _c in m_children)
			{
				if (_c.name != _parts[0]) continue;
				if (_parts.Length == 1) return _c;
				Transform _r = _c.Find(_parts[1]);
				if (_r != null) return _r;
			}
			return null;
		}

		public Transform FindChild(string p_name) { return Find(p_name); }

		public bool IsChildOf(Transform p_parent)
		{
			for (Transform _t = this; _t != null; _t = _t.m_parent)
				if (_t == p_parent) return true;
			return false;
		}

		public Vector3 lossyScale
		{
			get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); }
		}

		public Quaternion rotation
		{
			get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
			set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 position
		{
			get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
			set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p_local)
		{
			Vector3 _p = localRotation * Vector3.Scale(localScale, p_local) + localPosition;
			return m_parent == null ? _p : m_parent.TransformPoint(_p);
		}

		public Vector3 InverseTransformPoint(Vector3 p_world)
		{
			Vector3 _p = m_parent == null ? p_world : m_parent.InverseTransformPoint(p_world);
			_p = Quaternion.Inverse(localRotation) * (_p - localPosition);
			return new Vector3(div(_p.x, localScale.x), div(_p.y, localScale.y), div(_p.z, localScale.z));
		}

		public Vector3 TransformDirection(Vector3 p_dir) { return rotation * p_dir; }
		public Vector3 InverseTransformDirection(Vector3 p_dir) { return Quaternion.Inverse(rotation) * p_dir; }

		static float div(float a, float b) { return b == 0f ? 0f : a / b; }

		/// <summary>
		/// The step is taken in the parent's space, so parent scale stretches it: under a parent
		/// scaled 2, Translate(0, 0, 1) moves 2 world units here, but 1 in Unity, which adds the
		/// rotated step to the world position.
		/// </summary>
		public void Translate(Vector3 p_delta) { localPosition += localRotation * p_delta; }
		public void Translate(Vector3 p_delta, Space p_space) { if (p_space == Space.World) position += p_delta; else Translate(p_delta); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 p_euler) { localRotation = localRotation * Quaternion.Euler(p_euler); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 p_axis, float p_angle) { localRotation = localRotation * Quaternion.AngleAxis(p_angle, p_axis); }
		public void RotateAround(Vector3 p_point, Vector3 p_axis, float p_angle)
		{
			Quaternion _q = Quaternion.AngleAxis(p_angle, p_axis);
			position = p_point + _q * (position - p_point);
			rotation = _q * rotation;
		}
		public void LookAt(Transform p_target) { LookAt(p_target.position); }
		public void LookAt(Vector3 p_target)
		{
			Vector3 _dir = p_target - position;
			if (_dir.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(_dir);
		}
	}

	public enum Space { World, Self }
}
