// Stand-in for the Unity engine's Camera, Light, Material, Texture and LayerMask: they hold their
// values; there is no rendering. ScreenPointToRay casts straight ahead from the screen point.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main;
		public float fieldOfView = 60f;
		public float orthographicSize = 1f;
		public bool orthographic;
		public int cullingMask = -1;
		public float depth;
		public Color backgroundColor;

		/// <summary>
		/// Unity projects the pixel through the view, but here the ray starts at the camera, moved
		/// by the point's x and y along its own axes, and runs straight forward.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p_pos)
		{
			return new Ray(transform.position + transform.rotation * new Vector3(p_pos.x, p_pos.y, 0f), transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 p_pos) { return transform.InverseTransformPoint(p_pos); }
		public Vector3 ScreenToWorldPoint(Vector3 p_pos) { return transform.TransformPoint(p_pos); }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 p_origin, Vector3 p_direction) { origin = p_origin; direction = p_direction.normalized; }

		public Vector3 GetPoint(float p_distance) { return origin + direction * p_distance; }
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f;
		public int cullingMask = -1;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture { }

	public class Shader : Object
	{
		/// <summary>
		/// Unity gives null for a shader it cannot find, but this stub always makes a new one with
		/// that name.
		/// </summary>
		public static Shader Find(string p_name) { Shader _s = new Shader(); _s.name = p_name; return _s; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;

		public Material() { }
		public Material(Material p_src) { color = p_src.color; mainTexture = p_src.mainTexture; shader = p_src.shader; }
		public Material(Shader p_shader) { shader = p_shader; }
	}

	public struct LayerMask
	{
		static List<string> s_layers = new List<string> { "Default" };

		public int value;

		// Layer numbers are given in the order names are first asked for.
		public static int NameToLayer(string p_name)
		{
			int _i = s_layers.IndexOf(p_name);
			if (_i >= 0) return _i;
			s_layers.Add(p_name);
			return s_layers.Count - 1;
		}

		public static string LayerToName(int p_layer) { return p_layer >= 0 && p_layer < s_layers.Count ? s_layers[p_layer] : string.Empty; }

		public static implicit operator int(LayerMask p_mask) { return p_mask.value; }
		public static implicit operator LayerMask(int p_value) { LayerMask _m; _m.value = p_value; return _m; }
	}
}
