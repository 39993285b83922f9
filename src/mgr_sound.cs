using UnityEngine;

/// <summary>
/// Plays the game's music.
/// </summary>
public class mgr_sound : MonoBehaviour
{
	public AudioClip _bgm_certify;
	public AudioSource _audio_bgm;
	public int _bgm_res = -1;	// the table_resource id of the music playing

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

	/// <summary>
	/// The battle's background music (a table_resource id), played from the start unless it is
	/// already playing; p_loop false plays it once.
	/// </summary>
	public void play_bgmusic(int p_res, bool p_loop = true)
	{
		if (p_res == _bgm_res && _audio_bgm.isPlaying)
		{
			return;
		}
		play_music(p_res, p_loop);
	}

	/// <summary>
	/// Music by table_resource id, played from the start; p_loop false plays it once.
	/// </summary>
	public void play_music(int p_res, bool p_loop = true)
	{
		data_resource _info = table_resource.singleton.find_info(p_res);
		if (null == _info)
		{
			Debug.Log(string.Format("there is no music resource. id = {0}", p_res));
			return;
		}
		_bgm_res = p_res;
		do_music_play(mgr_resource.singleton.Load(_info._bundle_name, _info._name, typeof(AudioClip)) as AudioClip, 1.0f);
		_audio_bgm.loop = p_loop;
	}
}
