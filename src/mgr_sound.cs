using UnityEngine;

/// <summary>
/// Plays the game's music.
/// </summary>
public class mgr_sound : MonoBehaviour
{
	public AudioClip _bgm_certify;
	public AudioSource _audio_bgm;

	private static mgr_sound m_singleton = null;

	public static mgr_sound singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
	}

	public void do_music_play(AudioClip p_clip, float p_volume)
	{
		_audio_bgm.clip = p_clip;
		_audio_bgm.volume = p_volume;
		_audio_bgm.loop = true;
		_audio_bgm.Play();
	}
}
