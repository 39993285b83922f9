/*
 * Keeps weapon records keyed by their _index and exposes them through a static instance that Awake
 * sets. Records are filled either from spreadsheet rows (read_xls calls read_data for each row) or
 * from a binary resource (load_data). save_data writes the same binary layout that load_data
 * reads: an int count, followed by each record's write_file output. find_data returns a record by
 * index.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

using System.Data;


#region extern project
public class table_weapon : MonoBehaviour
{
	public string m_str_path;
	public string m_file;
	
	public Dictionary<int, data_weapon> _dic_info = new Dictionary<int, data_weapon>();
	
    private static table_weapon m_singleton = null;

    /// <summary>
    /// This stays null until some instance runs Awake, and the most recent Awake replaces any
    /// earlier value.
    /// </summary>
    public static table_weapon singleton
    {
        get
        {
            return m_singleton;
        }
    }

    public void save_data(string p_path)
    {
        FileStream fs = File.Open(p_path, FileMode.Create);
        using (BinaryWriter writer = new BinaryWriter(fs))
        {
            // The count must come first because load_data reads it to know how many records
            // follow.
            writer.Write(_dic_info.Count);
            foreach (data_weapon data in _dic_info.Values)
            {
                data.write_file(writer);
            }
        }
        fs.Close();
    }

    public void load_data(string p_path)
    {
        TextAsset bin = mgr_resource.singleton.Load("game_data", p_path) as TextAsset;
        System.IO.Stream fs = new MemoryStream(bin.bytes);

        int count = 0;
        using (BinaryReader reader = new BinaryReader(fs))
        {
            count = reader.ReadInt32();
            for(int i = 0; i < count; ++i)
            {
                data_weapon data = new data_weapon();
                data.read_file(reader);
                // Dictionary.Add throws on a duplicate index, for example if the data is loaded
                // twice without clearing _dic_info.
                _dic_info.Add(data._index, data);
            }
        }
        fs.Close();
    }
	public void Awake()
	{
        m_singleton = this;
	}

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

	#region funtion
	
	/// <summary>
	/// Returns null for an index that is not in the table.
	/// </summary>
	public data_weapon find_data(int p_index)
	{
		if(_dic_info.ContainsKey(p_index))
		{
			return _dic_info[p_index];
		}
		return null;
	}
	
	public bool find_data(e_char_group p_group, int p_level, ref List<data_weapon> p_lst_weapon)
	{
		return true;
	}
	#endregion

	#region XmlAd
	public void read_xls()
	{
		DataTable dtable = xls_reader.read_XLS("SELECT * FROM [data_weapon$A1:O100]", "data_xls");
		if(null == dtable)
		{
			return;
		}
		
		if(0 == dtable.Rows.Count)
		{
			return;
		}
		Debug.Log("table_weapon : " + dtable.Rows.Count);
		for(int i = 0; i < dtable.Rows.Count; ++i)
		{
			read_data(dtable, i);
		}
		dtable.Clear();
	}
	
	public void read_data(DataTable _dtable, int _row)
	{                                
		data_weapon _info = new data_weapon();
		// Rows whose index is not an integer are logged and skipped.
		if(false == int.TryParse(_dtable.Rows[_row]["index"].ToString(), out _info._index))
		{
			Debug.Log("false  _info._index : " + _info._index);
			return;
		}

		// A cell that fails to parse leaves the value at 0, because TryParse writes the default
		// value on failure.
		float.TryParse(_dtable.Rows[_row]["damage_min_min"].ToString(), out _info._damage._min);
		float.TryParse(_dtable.Rows[_row]["damage_min_max"].ToString(), out _info._damage._max);

		int.TryParse(_dtable.Rows[_row]["animation"].ToString(), out _info._anim);

		_dic_info.Add(_info._index, _info);
	}
	
	#endregion
}
#endregion
