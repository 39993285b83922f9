/*
 * Stores avatar transcend records in a dictionary keyed by a value derived from transcend type and
 * count. The dictionary is filled either from a spreadsheet query (read_xls, which calls
 * read_csv_data for each row) or from a binary game_data resource (load_data), and save_data
 * writes it back out. The binary layout is an Int32 record count followed by each record's own
 * write_file output, so load_data depends on read_file consuming exactly those bytes. The static
 * singleton is only assigned in Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Data;

public class table_avatar_transcend : MonoBehaviour
{
    /// <summary>
    /// Lookups rebuild the key with info_avatar_transcend.calc_key from type and count, while
    /// inserts use each record's get_key.
    /// </summary>
    public Dictionary<int, info_avatar_transcend>  _dic_info = new Dictionary<int, info_avatar_transcend>();

    public table_avatar_transcend()
    {
        
    }
    
    // static : singleton  ------------------------------------------------
    static table_avatar_transcend m_singleton = null;
    public static table_avatar_transcend singleton
    {
        get
        {
            return m_singleton;
        }
    }

    public void save_data(string p_path)
    {
        // FileMode.Create replaces any existing file at the path.
        Stream _fileStream = File.Open(p_path, FileMode.Create);
        using (BinaryWriter _binary_writer = new BinaryWriter(_fileStream))
        {
            //----- header
            _binary_writer.Write(_dic_info.Count);

            Debug.Log("achieve --------- " + _dic_info.Count);

            //------ write _list_info_item
            foreach (info_avatar_transcend _info in _dic_info.Values)
                _info.write_file(_binary_writer);
        }
        _fileStream.Close();
    }

    public void load_data(string p_path)
    {
        // Loads from the raw bytes of a TextAsset in the game_data resource group, not from the
        // file system.
        TextAsset _binAsset = mgr_resource.singleton.Load("game_data", p_path) as TextAsset;
        Stream _fileStream = new MemoryStream(_binAsset.bytes);

        using (BinaryReader _binary_reader = new BinaryReader(_fileStream))
        {
            //----- header
            int _count = _binary_reader.ReadInt32();

            //------ read _list_info_item
            for (int _index = 0; _index < _count; _index++)
            {
                info_avatar_transcend _info = new info_avatar_transcend();
                _info.read_file(_binary_reader);

                // On a duplicate key the error is reported and the later record is dropped, so the
                // first record read wins.
                if (_dic_info.ContainsKey(_info.get_key()) == true)
                    log_reporter.ReportError("already has key. info_avatar_transcend.id = " + _info.info_id);
                else
                    _dic_info.Add(_info.get_key(), _info);
            }
        }
        _fileStream.Close();
    }

    /// <summary>
    /// The singleton property returns null until this runs.
    /// </summary>
    public void Awake()
    {
        m_singleton = this;
    }
    
    public void read_xls()
    {
        DataTable _dtable = xls_reader.read_XLS("SELECT * FROM [info_avatar_transcend$A1:Z10000]", "data_xls");
        if (_dtable == null)
            return;
        if (_dtable.Rows.Count == 0)
            return;

        Debug.Log("read_xls_item : " + _dtable.Rows.Count);

        for (int _row = 0; _row < _dtable.Rows.Count; _row++)
            read_csv_data(_dtable, _row);

        _dtable.Clear();
    }
      
    public void read_csv_data(DataTable _dtable, int _row)
    {
        info_avatar_transcend _info = new info_avatar_transcend();

        // A row whose info_id is not an integer, such as a blank row, is skipped entirely.
        if (int.TryParse(_dtable.Rows[_row]["info_id"].ToString(), out _info.info_id) == false)
        {
            Debug.Log("false  _info.info_id : " + _info.info_id);
            return;
        }
        
        /************************************************************************/
        //				Fixed Data													*/
        /************************************************************************/
        int.TryParse(_dtable.Rows[_row]["info_id"].ToString(), out _info.info_id);
				// Any other column that fails to parse leaves its field at the value it had before
				// the parse, or 0 when TryParse fails.
				int.TryParse(_dtable.Rows[_row]["info_transcend_type"].ToString(), out _info.info_transcend_type);
				int.TryParse(_dtable.Rows[_row]["info_transcend_count"].ToString(), out _info.info_transcend_count);
		int.TryParse(_dtable.Rows[_row]["info_level_max"].ToString(), out _info.info_level_max);
		_info.info_cost_type = _dtable.Rows[_row]["info_cost_type"].ToString();
		int.TryParse(_dtable.Rows[_row]["info_cost"].ToString(), out _info.info_cost);

        // Unlike load_data, this adds without checking for an existing key.
        _dic_info.Add(_info.get_key(), _info);
    }

    public info_avatar_transcend get_info_avatar_transcend(int p_info_transcend_type, int p_info_transcend_count)
    {
        int _key = info_avatar_transcend.calc_key(p_info_transcend_type, p_info_transcend_count);
        if (_dic_info.ContainsKey(_key) == false)
            return null;

        return _dic_info[_key];
    }

    public info_avatar_transcend get_highest_info_avatar_transcend_in_this_trancend_type(int p_transcend_type)
    {
        // Walks counts upward from 1 and stops at the first missing count. For example, with
        // counts 1, 2, 3 and 5 present, it returns the count-3 record. If count 1 is absent, it
        // returns null.
        int _transcend_count_index = 1;
        info_avatar_transcend _info_transcend_current = null;

        info_avatar_transcend _info_find = null;
        do
        {
            _info_find = get_info_avatar_transcend(p_transcend_type, _transcend_count_index);
            if(_info_find != null)
                _info_transcend_current = _info_find;

            _transcend_count_index++;

        } while (_info_find != null);

        return _info_transcend_current;
    }
}
