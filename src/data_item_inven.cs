/*
 * Keeps the player's items and characters in memory. Items are indexed by database id and, in a
 * multi-map, by equip type; characters are keyed by an integer id. Add and remove calls update
 * both item indexes together, and the find methods return null when an id is absent.
 */
using UnityEngine;
using System.Collections.Generic;

public class data_item_inven
{
    /// <summary>
    /// Groups items by equip type and must hold the same items as _dic_item, so each add and remove
    /// changes both.
    /// </summary>
    private MultiDictionary<ZENVOVIA.e_item_equip, char_item> _mdic_item = new MultiDictionary<ZENVOVIA.e_item_equip, char_item>();
    public Dictionary<string, char_item> _dic_item = new Dictionary<string, char_item>();
    public Dictionary<int, obj_container> _dic_char = new Dictionary<int, obj_container>();

    public gen_id _gen_id_item = new gen_id();
    public gen_id _gen_id_char = new gen_id();

    void Awake()
    {          
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public char_item find_item(string p_db_id)
    {
        if (false == _dic_item.ContainsKey(p_db_id))       
        {
            return null;
        }

        return _dic_item[p_db_id];
    }

    public char_item add_item(storage_item p_item)
    {
        // A duplicate database id returns the stored entry, and the incoming data is not applied
        // to it.
        if(_dic_item.ContainsKey(p_item._db_id) == true)
        {
            return _dic_item[p_item._db_id];
        }

        char_item item = new char_item();
        item.set_info(p_item);

        _mdic_item.Add(item.get_equip_type(), item);
        _dic_item.Add(item.get_db_id(), item);

        return item;
    }

    public void remove_item(string p_db_id)
    {
        if(_dic_item.ContainsKey(p_db_id) == false)
        {
            return;
        }

        char_item item = _dic_item[p_db_id];
        // The item's id goes back to the generator held by mgr_inven.singleton before both indexes
        // drop the item.
        mgr_inven.singleton._gen_id_item.return_id(item.get_id());

        _mdic_item.Remove(item);
        _dic_item.Remove(p_db_id);
    }

    public obj_container find_char(int p_cid)
    {
        if (_dic_char.ContainsKey(p_cid) == false)
        {
            return null;
        }

        return _dic_char[p_cid];
    }

    public void add_char(int p_cid, obj_container p_char)
    {
        // If the id is already present, the stored container stays and p_char is ignored.
        if(_dic_char.ContainsKey(p_cid) == true)
        {
            return;
        }

        _dic_char.Add(p_cid, p_char);
    }

    public void remove_char(int p_cid)
    {
        if(_dic_char.ContainsKey(p_cid) == false)
        {
            return;
        }

        _dic_char.Remove(p_cid);
    }

    /// <summary>
    /// Matches are appended to the caller's list without clearing it, so the method returns true
    /// whenever the list ends non-empty, even if that is only from its earlier contents.
    /// </summary>
    public bool get_lst_char_by_id_avatar(int p_id, ref List<obj_container> p_lst)
    {
        foreach (obj_container Char in _dic_char.Values)
        {
            if(null == Char)
            {
                continue;
            }

            if(Char.get_avatar_table_id() == p_id)
            {
                p_lst.Add(Char);
            }
        }

        if (p_lst.Count > 0)
        {
            return true;
        }

        return false;
    }

    public bool has_avatar_by_table_index(int p_avatar_table_index)
    {
        foreach (obj_container Char in _dic_char.Values)
        {
            if (null == Char)
            {
                continue;
            }

            if (Char.get_avatar_table_id() == p_avatar_table_index)
            {
                return true;
            }

        }

        return false;
    }

    public obj_container get_char_top_level_by_id_avatar(int p_id)
    {
        obj_container result = null;
        foreach (obj_container Char in _dic_char.Values)
        {
            if (null == Char)
            {
                continue;
            }

            if (Char.get_avatar_table_id() == p_id)
            {
                if (null == result)
                {
                    result = Char;
                    continue;
                }

                // A strict comparison means ties keep the earlier match: for levels 3, 5, 5, the
                // first level-5 character is returned.
                if (result.get_avatar_level() < Char.get_avatar_level())
                {
                    result = Char;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// The id generators are not reset here.
    /// </summary>
    public void clear()
    { 
        _dic_item.Clear();
        _mdic_item.Clear();
        _dic_char.Clear();
    }
}
