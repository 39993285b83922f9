// Stand-in for the Unity engine's animation types: a clip holds its name and wrap mode; nothing
// is played here (no rendering).
namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public WrapMode wrapMode;
		public float length;
	}
}
