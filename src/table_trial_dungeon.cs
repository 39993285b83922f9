/*
 * Holds trial dungeon records keyed by info_id and fills them from either a spreadsheet sheet or a
 * binary game-data asset. read_xls turns each sheet row into a record through read_csv_data,
 * save_data writes a count followed by every record, and load_data reads that layout back.
 * singleton stays null until Awake runs, and nothing clears the dictionary, so each fill adds to
 * what is already there.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class table_trial_dungeon : MonoBehaviour {

	public Dictionary<int, info_trial> _dic_info 	= new Dictionary< int, info_trial >();

	// Create Singleton.
	private static table_trial_dungeon m_singleton = null;
	public static table_trial_dungeon singleton {
		get {
			return m_singleton;
		}
	}

	public void save_data( string p_path ) {
		Stream fs = File.Open( p_path, FileMode.Create );
		using ( BinaryWriter biWriter = new BinaryWriter( fs ) ) {
			// The count goes first so load_data knows how many read_file calls follow; records are
			// written in the dictionary's enumeration order.
			biWriter.Write( _dic_info.Count );

			Debug.Log( "achieve --------- "+ _dic_info.Count );

			foreach ( info_trial data in _dic_info.Values ) {
				data.write_file( biWriter );
			}
		}
		fs.Close();
	}

	public void load_data( string p_path ) {
		TextAsset _t = mgr_resource.singleton.Load( "game_data", p_path ) as TextAsset;
		Stream fs = new MemoryStream(_t.bytes);
		using ( BinaryReader biReader = new BinaryReader( fs ) ) {
			int nCount = biReader.ReadInt32();
			for ( int i = 0; i < nCount; i++ ) {
				info_trial info = new info_trial();
				info.read_file( biReader );
				// A repeated id is reported and skipped, so the first record read with that id is
				// kept.
				if ( false == _dic_info.ContainsKey( info.info_id ) ) {
					_dic_info.Add( info.info_id, info );
				}
				else {
					log_reporter.ReportError( "already has key. info_local_map.id = " + info.info_id.ToString() );
				}
			}
		}	
		fs.Close();
	}

	public void Awake() {
		m_singleton		= this;
	}

	public void read_xls() {
		System.Data.DataTable dtable	= xls_reader.read_XLS( "SELECT * FROM [info_trial_list$A1:D10000]", "data_xls" );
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
		info_trial _info				= new info_trial();
		// A row whose info_id is not an integer is skipped; the log shows 0 because a failed
		// TryParse sets its output to zero.
		if ( false == int.TryParse( _dtable.Rows[_row][ "info_id" ].ToString(), out _info.info_id )) {
			Debug.Log( "false  _info.info_id : " + _info.info_id );
			return;
		}
		int.TryParse( _dtable.Rows[_row][ "info_str_id" ].ToString(), out _info.info_str_id );
		int.TryParse( _dtable.Rows[_row][ "info_story_str_id" ].ToString(), out _info.info_story_str_id );

		// Add throws if the id is already present, for example from an earlier load_data call or a
		// repeated sheet row.
		_dic_info.Add( _info.info_id, _info );
	}

	public info_trial find_info_trial( int p_id ) {
		if ( false == _dic_info.ContainsKey( p_id ) ) {
			return null;
		}

		return _dic_info[p_id];
	}
}
