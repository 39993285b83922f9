/*
 * Holds weekly dungeon records keyed by info_id, filled from the info_weekly_list sheet or from a
 * binary game-data asset. read_xls passes each row to read_csv_data, save_data writes an Int32
 * count followed by each record's own write_file output, and load_data reads the count and then
 * calls read_file that many times. Because the asset holds no per-record lengths, the read and
 * write order inside the record type must match. singleton is null until Awake runs, and no method
 * empties the dictionary.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class table_weekly_dungeon : MonoBehaviour {

	public Dictionary<int, info_weekly_dungeon> _dic_info 	= new Dictionary< int, info_weekly_dungeon >();

	// Create Singleton.
	private static table_weekly_dungeon m_singleton = null;
	public static table_weekly_dungeon singleton {
		get {
			return m_singleton;
		}
	}

	public void save_data( string p_path ) {
		Stream fs = File.Open( p_path, FileMode.Create );
		using ( BinaryWriter biWriter = new BinaryWriter( fs ) ) {
			biWriter.Write( _dic_info.Count );

			Debug.Log( "achieve --------- "+ _dic_info.Count );

			foreach ( info_weekly_dungeon data in _dic_info.Values ) {
				data.write_file( biWriter );
			}
		}
		fs.Close();
	}

	public void load_data( string p_path ) {
		TextAsset _t = mgr_resource.singleton.Load( "game_data", p_path ) as TextAsset;
		Stream fs = new MemoryStream(_t.bytes);
		using ( BinaryReader biReader = new BinaryReader( fs ) ) {
			// If the asset holds 3 records, this reads 3 and then exactly three records are read
			// back in the order save_data wrote them.
			int nCount = biReader.ReadInt32();
			for ( int i = 0; i < nCount; i++ ) {
				info_weekly_dungeon info = new info_weekly_dungeon();
				info.read_file( biReader );
				// Duplicate ids are reported and skipped rather than thrown, keeping the first
				// record.
				if ( false == _dic_info.ContainsKey( info.info_id ) ) {
					_dic_info.Add( info.info_id, info );
				}
				else {
					log_reporter.ReportError( "already has key. info_weekly_dungeon.info_id = " + info.info_id.ToString() );
				}
			}
		}	
		fs.Close();
	}

	public void Awake() {
		m_singleton		= this;
	}

	public void read_xls() {
		System.Data.DataTable dtable	= xls_reader.read_XLS( "SELECT * FROM [info_weekly_list$A1:Z10000]", "data_xls" );
		if ( null == dtable ) {
			return;
		}
		if ( 0 == dtable.Rows.Count ) {
	        return;
	    }

		Debug.Log( "read_xls_item : " + dtable.Rows.Count );

		for ( int i = 0; i < dtable.Rows.Count; ++i ) {
			read_csv_data( dtable, i );
	    }

		dtable.Clear();
	}

	public void read_csv_data( System.Data.DataTable _dtable, int _row ) {
		info_weekly_dungeon _info				= new info_weekly_dungeon();
		// Rows without an integer info_id, such as blank rows, are skipped.
		if ( false == int.TryParse( _dtable.Rows[_row][ "info_id" ].ToString(), out _info.info_id )) {
			Debug.Log( "false  _info.info_id : " + _info.info_id );
			return;
		}
		// A cell that fails to parse leaves the string id at 0 but still keeps the row.
		int.TryParse( _dtable.Rows[_row][ "info_str_id" ].ToString(), out _info.info_str_id );
		int.TryParse( _dtable.Rows[_row][ "info_story_str_id" ].ToString(), out _info.info_story_str_id );

		// Add throws on an id already present, unlike load_data.
		_dic_info.Add( _info.info_id, _info );
	}

	/// <summary>
	/// The argument is used as an info_id key; a missing key returns null instead of throwing.
	/// </summary>
	public info_weekly_dungeon get_info_weekly_dungeon( int p_medium_category ) {
		if ( false == _dic_info.ContainsKey( p_medium_category) ) {
			return null;
		}

		return _dic_info[p_medium_category];
	}
}
