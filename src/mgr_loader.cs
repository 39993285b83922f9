using UnityEngine;

/// <summary>
/// Loads the game's scenes and data: the first-load flag, the event to run after a load, and the
/// scene being shown.
/// </summary>
public class mgr_loader : MonoBehaviour
{
	public e_post_load_event m_e_post_evt;
	public db_scene _db_scene;
	public dh_camera _dh_cam;
	public mgr_rule _mgr_rule;
	public int m_next_scene = -1;

	public bool _b_table_loaded = false;
	private bool _b_first_load = true;

	private static mgr_loader m_singleton = null;

	public static mgr_loader singleton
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

	/// <summary>
	/// The tables that the screens before the table load show come with the program.
	/// </summary>
	void Start()
	{
		table_resource.singleton.load_data("table_resource");
		table_string.singleton.load_data("table_string");
		table_coding_string.singleton.load_data("table_coding_string");
	}

	/// <summary>
	/// The data tables, read once the patch is in; a restart finds them loaded.
	/// </summary>
	public void load_table_base()
	{
		if (_b_table_loaded)
		{
			return;
		}
		table_avatar_transcend.singleton.load_data("table_avatar_transcend");
		table_trial_dungeon.singleton.load_data("table_trial_dungeon");
		table_weapon.singleton.load_data("table_weapon");
		table_weekly_dungeon.singleton.load_data("table_weekly_dungeon");
		table_banned_word.singleton.load_data("table_banned_word");
		table_scene.singleton.load_data("table_scene");
		table_quest.singleton.load_data("table_quest");
		table_episode.singleton.load_data("table_episode");
		table_local_map.singleton.load_data("table_local_map");
		table_enemy.singleton.load_data("table_enemy");
		table_reward.singleton.load_data("table_reward");
		table_gachapon.singleton.load_data("table_gachapon");
		table_avatar.singleton.load_data("table_avatar");
		table_item.singleton.load_data("table_item");
		table_consume_item.singleton.load_data("table_consume_item");
		table_common.singleton.load_data("table_common");
		table_quest_form.singleton.load_data("table_quest_form");
		table_buff.singleton.load_data("table_buff");
		table_buff_string.singleton.load_data("table_buff_string");
		table_skill.singleton.load_data("table_skill");
		mgr_dungeon_map.singleton.initialize();
		_b_table_loaded = true;
	}

	public bool is_first_load()
	{
		return _b_first_load;
	}

	public void set_first_load_off()
	{
		_b_first_load = false;
	}

	const int _level_stage = 1;	// the engine's level of a stage: its UI root and camera
	public const int _scene_lobby = 100000;	// the scene mgr_gui.request_exit_game goes back to
	query_scene _query_scene;

	public void request_next_scene(int p_scene)
	{
		request_next_scene(p_scene, null);
	}

	/// <summary>
	/// The next scene (a table_scene id) is loaded behind the load panel: the stage's level replaces
	/// the scene's objects (DontDestroyOnLoad ones stay), then the scene's own objects and camera
	/// are picked up and p_query gets the scene's row. The lobby's scene loads the lobby.
	/// </summary>
	public void request_next_scene(int p_scene, query_scene p_query)
	{
		m_next_scene = p_scene;
		_query_scene = p_query;
		mgr_gui.singleton.request_load();
		StartCoroutine(load_next_scene());
	}

	System.Collections.IEnumerator load_next_scene()
	{
		yield return null;
		Application.LoadLevel(_level_stage);
		if (_scene_lobby == m_next_scene)
		{
			// the lobby as after login: the first load's panel reads the player's state, then
			// opens the lobby
			m_next_scene = -1;
			_b_first_load = true;
			mgr_gui.singleton.request_load();
			yield break;
		}
		create_scene(m_next_scene.ToString());
		_dh_cam = FindObjectOfType<dh_camera>();
		scene_info info = table_scene.singleton.find_info(m_next_scene);
		m_next_scene = -1;
		if (null != _query_scene)
		{
			_query_scene(info);
		}
	}

	public void create_lobby_3d()
	{
		create_scene("lobby_3d");
		if (null != mgr_obj.singleton._ctl_self)
		{
			mgr_obj.singleton._ctl_self.load_lobby_avatars(_db_scene);
		}
	}

	public void create_square()
	{
		create_scene("square");
	}

	private void create_scene(string p_name)
	{
		if (null != _db_scene)
		{
			Destroy(_db_scene.gameObject);
		}
		GameObject _go = Instantiate(mgr_resource.singleton.Load("scene", "scene/" + p_name)) as GameObject;
		_db_scene = _go.GetComponent<db_scene>();
	}
}
