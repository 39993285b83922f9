/*
 * Moves the lobby between hero-view camera slots and the lobby panels. on_new_play stores the hero
 * container, asks the loaded scene for a camera view, opens or refreshes the hero info panel,
 * hides the lobby and friend UI, and turns on orbit input. on_backup requests view slot 5 and
 * restores those panels, while on_end and on_back clear sync and use the container stored by
 * on_new_play, so that call must come first. The file also holds serializable camera and vibration
 * settings.
 */
using UnityEngine;

public class aniheroCamera : MonoBehaviour 
{
    public GameObject obj_maincamera;
    public GameObject obj_herocamera;

    obj_container _obj_con;
    /// <summary>
    /// While true, Update drives both cameras from this object each frame; on_end and on_back clear
    /// it.
    /// </summary>
    bool sync;

    void Start()
    {
    AnimationClip clip = new AnimationClip();
    }

    void Update()
    {
        if(sync)
        {
            // Order matters: the main camera moves first, so the hero camera ends at this object's
            // position but with the main camera's rotation.
            obj_maincamera.transform.position = this.gameObject.transform.position;
            obj_herocamera.transform.position = obj_maincamera.transform.position;
            obj_herocamera.transform.rotation = obj_maincamera.transform.rotation;
        }
    }

    public void on_new_play(obj_container _lc_con)
    {
        int _slot_id = 0;
        // Stored before the slot check, so on_end and on_back use this container even when the
        // method returns early.
        _obj_con = _lc_con;
        _slot_id = _lc_con._lobby_camera_slot_id;
        if(_slot_id < 0)
            return;

        db_scene dbscene = mgr_loader.singleton._db_scene;
        if (null == dbscene)
            return;

        // Only ids 0 to 4 request a view; any other non-negative id skips the request but still
        // runs the UI steps below.
        if (_slot_id == 2)
        {
            dbscene.request_view_slot_2();
        }
        else if (_slot_id == 3)
        {
            dbscene.request_view_slot_3();
        }
        else if (_slot_id == 1)
        {
            dbscene.request_view_slot_1();
        }
        else if (_slot_id == 4)
        {
            dbscene.request_view_slot_4();
        }
        else if (_slot_id == 0)
        {
            dbscene.request_view_slot_0();
        }
        // With an existing panel, _resultcode is set to the avatar id before start_panel. If it
        // differs afterwards (say 1001 became something else), input is locked and the method
        // returns before hiding the lobby UI or enabling orbit.
        if (mgr_gui.singleton._pl_lobbyhero_info == null)
        {
            mgr_gui.singleton.request_lobbyhero_info(_lc_con);
            mgr_gui.singleton._pl_lobbyhero_info.lock_button(true);
        }
        else
        {
            mgr_gui.singleton._pl_lobbyhero_info._resultcode = (ulong)_lc_con._char._id_avatar;
            mgr_gui.singleton._pl_lobbyhero_info._obj_container = _lc_con;
            mgr_gui.singleton._pl_lobbyhero_info.start_panel();
            if ((long)mgr_gui.singleton._pl_lobbyhero_info._resultcode != _lc_con._char._id_avatar)
            {
				mgr_input.singleton.set_lock_control(true);
                Debug.Log(string.Format("************** 3 : on_new_play: {0}", _slot_id));
                return;
            }
            Debug.Log(string.Format("************** 2 : on_new_play: {0}", _slot_id));
        }

        if (mgr_gui.singleton._pl_main != null)
            mgr_gui.singleton.set_active_lobby_main_ui(false);

        if (mgr_gui.singleton._pl_lobby_square != null)
            mgr_gui.singleton._pl_lobby_square.set_active(false);

        // When a friend is being visited, that panel's heroes lose both info displays. Otherwise
        // the player's own 3D team display is turned off.
        if (mgr_gui.singleton._pl_visit_friend != null)
        {
            mgr_gui.singleton._pl_visit_friend.gameObject.SetActive(false);

            foreach (obj_container oc in mgr_gui.singleton._pl_visit_friend._dic_hero.Values)
            {
            oc.active_ui_info(false);
            oc.active_ui_info_3d(false);
            }
        }
        else
        {
            obj_control control = mgr_obj.singleton.get_self_control();
            if (control != null)
            {
                control.set_uichar_3d_team(false);
            }
        }

		mgr_input.singleton.set_orbit(true);
    }

    public void on_backup(obj_container _lc_con)
    {
        // The hero info panel returns to its main state only when the friend, collection and lobby
        // square panels are all absent.
        if(mgr_gui.singleton._pl_friend == null && 
            mgr_gui.singleton._pl_collection == null && 
            mgr_gui.singleton._pl_lobby_square == null)
        {
            mgr_gui.singleton._pl_lobbyhero_info.on_active_main();
        }

        db_scene dbscene = mgr_loader.singleton._db_scene;
        if (null == dbscene)
            return;

        dbscene.request_view_slot_5();

        if (mgr_gui.singleton._pl_visit_friend != null)
        {
            mgr_gui.singleton._pl_visit_friend.gameObject.SetActive(true);
            mgr_gui.singleton._pl_visit_friend.resumeAni();
            // Restores the state hidden in on_new_play, except that 2D info stays off.
            foreach (obj_container oc in mgr_gui.singleton._pl_visit_friend._dic_hero.Values)
            {
                oc.active_ui_info_3d(true);
                oc.active_ui_info(false);
            }
        }
        else if (mgr_gui.singleton._pl_lobby_square != null)
        {
            mgr_gui.singleton._pl_lobby_square.set_active(true);
        }
    }

    public void on_end()
    {
        sync = false;
        // Only the main camera's Camera component is disabled, not its GameObject.
        obj_maincamera.GetComponent<Camera>().enabled = false;
        obj_herocamera.SetActive(true);
        mgr_gui.singleton.request_lobbyhero_info(_obj_con);
    }

    public void on_back()
    {
        sync = false;
        if (mgr_gui.singleton._pl_friend == null && mgr_gui.singleton._pl_collection == null)
        {
            mgr_gui.singleton._pl_lobbyhero_info.on_active_main();
        }
        else if (mgr_gui.singleton._pl_visit_friend != null)
        {
            foreach (obj_container oc in mgr_gui.singleton._pl_visit_friend._dic_hero.Values)
            {
            oc.set_active(true);
            }
            mgr_gui.singleton._pl_visit_friend.set_active(true);
        }
        // Puts the hero back to standing and releases the input lock that on_new_play sets when
        // the panel check fails.
        _obj_con.play_ani(e_anim._e_stand, 0);
		mgr_input.singleton.set_lock_control(false);
    }
}

[System.Serializable]
public class dh_camera_info
{
    public e_camera_type _type;
    public float _dist = 0.36f;
    public float _height = 40.51f;
    public float _damp_rot;
    public float _damp_dist;
    public float _fov = 56f;
    public float _rot_angle;
    public Vector3 _look_at = new Vector3(18.96f, 0f, 20.6f);
    public Transform _target;
    public Quaternion _rot = Quaternion.identity;
    public Vector3 _pos = Vector3.zero;

    public dh_camera_info() 
    {
        // Every new instance starts in the _force camera type; the fields above give its distance,
        // height, field of view and look-at defaults.
        _type = e_camera_type._force;
    }
}
#region effect
[System.Serializable]
public class vib_info
{
    public Vector3 _v_amount = Vector3.zero;
    /// <summary>
    /// The vibration lasts 0.2 by default, with zero amount on every axis.
    /// </summary>
    public float _t_vib = 0.2f;
}
#endregion
