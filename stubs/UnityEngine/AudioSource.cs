// Stand-in for the Unity engine's AudioClip and AudioSource: they hold what is played; there is
// no sound here.
namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying;

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}
}
