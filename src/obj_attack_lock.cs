/*
 * Gives a Unity object a fixed set of attack slots, one per transform in _lst_pos, which
 * containers claim and give back. Awake builds the slots, request_lock claims the first free one
 * or returns the one the caller already holds, is_enable_lock only checks, and the release methods
 * free slots again. _lst_lock_view mirrors which slots are taken.
 */
using UnityEngine;
using System.Collections.Generic;

public class obj_attack_lock : MonoBehaviour
{
    public List<Transform> _lst_pos = new List<Transform>();

    // ลิสกำหนดเป้าหมาย
    public List<atk_lock> _lst_lock = new List<atk_lock>();
    /// <summary>
    /// Parallel to _lst_lock: 1 marks a slot claimed through request_lock, 0 a slot released; it is
    /// indexed by slot _idx.
    /// </summary>
    public List<int> _lst_lock_view = new List<int>();
    // Use this for initialization
    void Awake()
    {
        for (int i = 0; i < _lst_pos.Count; i++)
        {
            atk_lock _new_e = new atk_lock();
            // _idx equals the slot's position in both lists, which the view updates rely on.
            _new_e._idx = i;
            _new_e._tm = _lst_pos[i];
            _lst_lock.Add(_new_e);
            _lst_lock_view.Add(0);
        }
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void set_owner(obj_container p_con)
    {
        for (int i = 0; i < _lst_pos.Count; i++)
        {
            atk_lock _l = _lst_lock[i];
            if (_l != null)
            {               
                _l._owner = p_con;
            }
        }
    }

    // ขอล็อคทาง ใหม่
    public atk_lock request_lock(obj_container p_con)
    {
        bool is_empty_lock = false;
        atk_lock _l = null;
        for (int i = 0; i < _lst_lock.Count; i++)
        {          
            if (!is_empty_lock)
            {
                // Only the first free slot is kept; with slots [A, free, free] and a new
                // container, slot 1 is chosen.
                if (_lst_lock[i]._con == null)
                {
                    _l = _lst_lock[i];
                    is_empty_lock = true;
                }
            }

            // This check runs on every slot, so a container already holding slot 2 gets slot 2
            // back even with slot 1 free.
            if (p_con == _lst_lock[i]._con)
                return _lst_lock[i];
        }

        if (is_empty_lock)
        {
            _l._con = p_con;
            _lst_lock_view[_l._idx] = 1;
            return _l;
        }

        // Every slot is held by another container.
        return null;
    }
    //เช็คว่าได้ล๊อคอยู่หรือยัง 
    public atk_lock is_enable_lock(obj_container p_con)
    {
        bool is_empty_lock = false;
        atk_lock _l = null;
        for (int i = 0; i < _lst_lock.Count; i++)
        {
            if (!is_empty_lock)
            {
                if (_lst_lock[i]._con == null)
                {
                    _l = _lst_lock[i];
                    is_empty_lock = true;
                }
            }

            if (p_con == _lst_lock[i]._con)
                return _lst_lock[i];
        }

        if (is_empty_lock)
        {
            //ยังไม่ล๊อค
            return _l;
        }
        //มีการล๊อคไว้แล้ว

        return null;
    }
    // หาล็อคทางของ p_con
    public atk_lock get_lock_by_con(obj_container p_con)
    {
        for (int i = 0; i < _lst_lock.Count; i++)
        {
            if (p_con == _lst_lock[i]._con)
                return _lst_lock[i];
        }
        return null;
    }
    // ปลดล็อคทาง
    public void release_lock(obj_container p_con)
    {
        for (int i = 0; i < _lst_lock.Count; i++)
        {
            if (p_con == _lst_lock[i]._con)
            {
                _lst_lock[i].reset();
                _lst_lock_view[_lst_lock[i]._idx] = 0;
                // A container holds at most one slot, since request_lock returns its existing one.
                break;
            }
        }
    }

    public void release_lock_all()
    {
        for (int i = 0; i < _lst_lock.Count; i++)
        {
            _lst_lock[i].reset();
            _lst_lock_view[i] = 0;
        }
    }
}
