// Stand-in for the Unity engine's colliders and Physics.Raycast, which tests the boxes of the
// active colliders in the scene; each frame a box entering a trigger box sends OnTriggerEnter to both.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>
		/// With no mask given, every layer is tested here, Ignore Raycast included, unlike Unity's
		/// default mask, which leaves that layer out.
		/// </summary>
		public static bool Raycast(Ray p_ray, out RaycastHit p_hit) { return Raycast(p_ray, out p_hit, float.PositiveInfinity, -1); }
		public static bool Raycast(Ray p_ray, out RaycastHit p_hit, float p_distance) { return Raycast(p_ray, out p_hit, p_distance, -1); }

		// The nearest box along the ray among active colliders on the layers of the mask.
		public static bool Raycast(Ray p_ray, out RaycastHit p_hit, float p_distance, int p_mask)
		{
			p_hit = new RaycastHit();
			float _best = p_distance;
			foreach (GameObject _go in EngineLoop.all_objects())
			{
				if (!_go.activeInHierarchy || (p_mask & (1 << _go.layer)) == 0) continue;
				// Only BoxColliders are tested; Unity also hits colliders of other shapes.
				foreach (BoxCollider _box in _go.GetComponents<BoxCollider>())
				{
					if (!_box.enabled) continue;
					float _t;
					if (!hit_box(p_ray, _box, out _t) || _t > _best) continue;
					_best = _t;
					p_hit.collider = _box;
					p_hit.distance = _t;
					p_hit.point = p_ray.GetPoint(_t);
				}
			}
			return p_hit.collider != null;
		}

		static HashSet<KeyValuePair<BoxCollider, BoxCollider>> s_touching = new HashSet<KeyValuePair<BoxCollider, BoxCollider>>();

		// The frame's trigger step: pairs of active boxes (one a trigger) that overlap now and did
		// not last frame get OnTriggerEnter(other), rotation ignored.
		internal static void step()
		{
			List<BoxCollider> _boxes = new List<BoxCollider>();
			foreach (GameObject _go in EngineLoop.all_objects())
				if (_go.activeInHierarchy)
					foreach (BoxCollider _box in _go.GetComponents<BoxCollider>())
						if (_box.enabled) _boxes.Add(_box);
			HashSet<KeyValuePair<BoxCollider, BoxCollider>> _now = new HashSet<KeyValuePair<BoxCollider, BoxCollider>>();
			for (int _i = 0; _i < _boxes.Count; ++_i)
				for (int _j = _i + 1; _j < _boxes.Count; ++_j)
				{
					BoxCollider _a = _boxes[_i], _b = _boxes[_j];
					if ((!_a.isTrigger && !_b.isTrigger) || !overlap(_a, _b)) continue;
					KeyValuePair<BoxCollider, BoxCollider> _pair = new KeyValuePair<BoxCollider, BoxCollider>(_a, _b);
					_now.Add(_pair);
					if (s_touching.Contains(_pair)) continue;
					// Neither box needs a Rigidbody here, and no OnTriggerStay or OnTriggerExit is
					// ever sent, unlike Unity.
					_a.gameObject.SendMessage("OnTriggerEnter", _b, SendMessageOptions.DontRequireReceiver);
					_b.gameObject.SendMessage("OnTriggerEnter", _a, SendMessageOptions.DontRequireReceiver);
				}
			s_touching = _now;
		}

		static bool overlap(BoxCollider p_a, BoxCollider p_b)
		{
			Vector3 _ca = p_a.transform.TransformPoint(p_a.center), _cb = p_b.transform.TransformPoint(p_b.center);
			Vector3 _sa = Vector3.Scale(p_a.transform.lossyScale, p_a.size), _sb = Vector3.Scale(p_b.transform.lossyScale, p_b.size);
			for (int _i = 0; _i < 3; ++_i)
				if (Mathf.Abs(_ca[_i] - _cb[_i]) * 2f > Mathf.Abs(_sa[_i]) + Mathf.Abs(_sb[_i])) return false;
			return true;
		}

		static bool hit_box(Ray p_ray, BoxCollider p_box, out float p_t)
		{
			Transform _tr = p_box.transform;
			Vector3 _o = _tr.InverseTransformPoint(p_ray.origin) - p_box.center;
			Vector3 _d = _tr.InverseTransformPoint(p_ray.origin + p_ray.direction) - p_box.center - _o;
			float _near = float.NegativeInfinity, _far = float.PositiveInfinity;
			p_t = 0f;
			for (int _i = 0; _i < 3; ++_i)
			{
				float _half = p_box.size[_i] * 0.5f;
				if (Mathf.Abs(_d[_i]) < 1e-8f)
				{
					if (_o[_i] < -_half || _o[_i] > _half) return false;
					continue;
				}
				float _t1 = (-_half - _o[_i]) / _d[_i], _t2 = (_half - _o[_i]) / _d[_i];
				if (_t1 > _t2) { float _x = _t1; _t1 = _t2; _t2 = _x; }
				_near = Mathf.Max(_near, _t1);
				_far = Mathf.Min(_far, _t2);
				if (_near > _far || _far < 0f) return false;
			}
			// An origin inside the box counts as a hit at distance 0, while Unity does not report
			// a collider that contains the ray's origin.
			p_t = Mathf.Max(_near, 0f);
			return true;
		}
	}
}

namespace UnityEngine
{
	// The contact passed to OnCollisionEnter/Exit: the other collider.
	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
	}
}
