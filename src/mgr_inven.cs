/*
 * Keeps one item-and-character inventory per player aid in a dictionary and offers lookup,
 * creation and removal over it. The live instance is published through the static singleton only
 * once Awake runs. Methods with no player argument act on the logged-in user's inventory, found
 * through obj_control.get_user_aid. Both item-creation entry points pass through
 * create_and_add_item_inner, which either builds a storage_item from a server item or adds a given
 * storage_item, then attaches the server item data.
 */
using UnityEngine;
using System.Collections.Generic;

public class mgr_inven : MonoBehaviour {
	/// <summary>
	/// Keyed by player aid, with at most one inventory per key because create_inven refuses
	/// duplicates.
	/// </summary>
	public Dictionary<string, data_item_inven> _dic_inven = new Dictionary<string, data_item_inven> ();
	/// <summary>
	/// Supplies the local _id of items built from a server item in create_and_add_item_inner.
	/// </summary>
	public gen_id _gen_id_item = new gen_id();
	public gen_id _gen_id_char = new gen_id();

	/////////////////////////////////////////////////////////////////////////////
	/// static 변수

	private static mgr_inven _singleton = null;
	/// <summary>
	/// Null until Awake runs; a later Awake on another instance replaces the reference.
	/// </summary>
	public static mgr_inven singleton {
		get {
			return _singleton;
		}
	}

	void Awake() {
		_singleton = this;
	}

	void Start() {
	}

	void Update() {
	}
	
	/// <summary>
	/// Logs an error and returns null when the player has no inventory; find_player_inven is the
	/// same lookup without logging.
	/// </summary>
	public data_item_inven get_player_inven(string p_player_aid) {
		if(false == _dic_inven.ContainsKey(p_player_aid)) {
			log_reporter.ReportError(string.Format("There is no inven for player : {0}.", p_player_aid));
			return null;
		}
		return _dic_inven[p_player_aid];
	}
	public data_item_inven find_player_inven(string p_player_aid) {
		if(false == _dic_inven.ContainsKey(p_player_aid)) {
			return null;
		}
		return _dic_inven[p_player_aid];
	}
	/// <summary>
	/// Returns null with an error instead of replacing an existing inventory, so the stored
	/// inventory stays the original one.
	/// </summary>
	public data_item_inven create_inven(string p_player_aid) {
		if(true == _dic_inven.ContainsKey(p_player_aid)) {
			log_reporter.ReportError(string.Format(" player id:{0}'s inven is already exist.", p_player_aid));
			return null;
		}

		data_item_inven tmp_inven = new data_item_inven();
		_dic_inven[p_player_aid] = tmp_inven;
		
		return tmp_inven;
	}
	public void remove_inven(string p_player_aid) {
		if(false == _dic_inven.ContainsKey(p_player_aid)) {
			log_reporter.ReportError(string.Format(" player id:{0}'s inven is not exist.", p_player_aid));
			return;
		}
		
		_dic_inven.Remove(p_player_aid);
	}
	
	/// mgr_inven::get_all_item_by_list
	public List<char_item> get_all_item_by_list() {
		// The result is a list in every case, and it is empty when the user has no inventory.
		List<char_item> item_list = new List<char_item>();

		string aid = obj_control.get_user_aid();
		data_item_inven inven = get_player_inven(aid);
		if(null != inven) {
			foreach (KeyValuePair<string, char_item> entry in inven._dic_item) {
				item_list.Add(entry.Value);
			}
		}

		return item_list;
	}

	/// <summary>
	/// Returns the user's items minus equipped ones and writes the equipped count to the ref
	/// argument; for example, 5 items with 2 equipped gives 3 items and a count of 2.
	/// </summary>
	public List<char_item> get_filtered_out_item_list(ref int _equip_item_count) {
		List<char_item> item_list = get_all_item_by_list();
		// This is reset before the early return, so an empty inventory reports 0.
		_equip_item_count = 0;
		if( 0 >= item_list.Count ) 
			return item_list;

		// Walking from the end keeps the indexes of unvisited entries valid while entries are
		// removed.
		for (int i = (item_list.Count - 1) ; 0 <= i ; i--) {
			bool b_filter_out = false;
			char_item item_data = item_list[i];

			if( item_data.is_equipped() )
			{
				b_filter_out = true;
				_equip_item_count++;
			}

			if( b_filter_out ) {
				item_list.Remove(item_data);
			}
		}

		return item_list;
	}
	
	public int get_number_of_item() {
		string aid = obj_control.get_user_aid();
		data_item_inven inven = get_player_inven(aid);
		if(null == inven) {
			return 0;
		}
		return inven._dic_item.Count;
	}
	
	public char_item find_item(string p_player, string p_db_id) {
		if(false == _dic_inven.ContainsKey(p_player)) {
			return null;
		}
		
		// 인벤에서 찾는다.
		data_item_inven inven = _dic_inven[p_player];
		return inven.find_item(p_db_id);
	}
	
	/// mgr_inven::create_and_add_item_from_st_item
	public char_item create_and_add_item_from_st_item(string p_user_aid, FenteRio.st_item p_st_item) {
		char_item item = create_and_add_item_inner(p_user_aid, e_item_create_type.with_st_item, null, p_st_item);
		return item;
	}

	/// mgr_inven::create_and_add_item_from_storage_item
	public char_item create_and_add_item_from_storage_item(
		string p_user_aid
		, storage_item p_storage_item
		, FenteRio.st_item p_st_item = null
		) {
		// p_st_item may be left out; the inner method then looks it up by db id in the web user
		// info.
		return create_and_add_item_inner(p_user_aid, e_item_create_type.with_storage_item, p_storage_item, p_st_item);
	}

	enum e_item_create_type
	{
		with_st_item
		, with_storage_item
	}


	/// mgr_inven::create_and_add_item_inner
	private char_item create_and_add_item_inner(string p_user_aid, e_item_create_type p_e_item_create_type, storage_item p_storage_item, FenteRio.st_item p_st_item ) {
		// login player's inven
		string aid = p_user_aid;
		// This uses the given player, not the logged-in user; a missing inventory is logged both
		// here and by get_player_inven.
		data_item_inven inven = get_player_inven(aid);
		if(null == inven) {
			log_reporter.ReportError(string.Format("player id : {0}'s inven is null.", aid));
			return null;
		}
		char_item item = null;
		switch(p_e_item_create_type) {
			case e_item_create_type.with_st_item:
			{
				// 몬스터 드롭 생성용
				storage_item tmp_item = new storage_item();
				// The server item's _id becomes the db id, and the local _id is drawn from
				// _gen_id_item on the singleton instance.
				tmp_item._db_id = p_st_item._id;
				tmp_item._id = _singleton._gen_id_item.get_id();
				
				//for tooltip
				tmp_item.set_item_table_id(p_st_item._index);
				
				item = inven.add_item(tmp_item);

				item.set_st_item(p_st_item);
			}
			break;
			
			case e_item_create_type.with_storage_item:
			{
				// Both checks reject the item before the inventory is touched, and a table id of
				// -1 counts as unset.
				if(string.IsNullOrEmpty(p_storage_item._db_id)) {
					log_reporter.ReportError("fail to create item. db id is null.");
					return null;
				}
				if(p_storage_item.get_item_table_id() == -1) {
					log_reporter.ReportError("fail to create item. table id is null.");
					return null;
				}
				
				item = inven.add_item(p_storage_item);

				// 상위 함수에서 item 생성후, 아이템의 st_item을 채워 주었다면 생략할 수 있다.
				if( null == p_st_item ) {
					p_st_item = FenteRio.web.singleton._user_info.get_st_item(p_storage_item._db_id);
				}
				
				if(null != p_st_item) {
					item.set_st_item(p_st_item);
				}
			}
			break;
		}
		
		// Logs and returns null when no item resulted.
		if(null == item) {
			log_reporter.ReportError("faild to add item to inven.");
			return null;
		}
		
		return item;
	}

	/// <summary>
	/// Does nothing for an unknown player; otherwise it removes the item by db id from the web user
	/// info first and then from the player's inventory.
	/// </summary>
	public void remove_item(string p_player, string p_db_id) {
		if(false == _dic_inven.ContainsKey(p_player)) {
			return;
		}
		
		FenteRio.web.singleton._user_info.remove_item(p_db_id);
		
		// 인벤에서 찾는다.
		data_item_inven inven = null;
		inven = _dic_inven[p_player];
		inven.remove_item(p_db_id);
	}

	public void remove_item_by_selling(string p_player, string p_db_id) {
		// Selling has no extra handling and is the same removal.
		remove_item(p_player, p_db_id);
	}

	public obj_container find_char(string p_player, int p_cid) {
		if(false == _dic_inven.ContainsKey(p_player)) {
			return null;
		}
		
		// 인벤에서 찾는다.
		data_item_inven inven = _dic_inven[p_player];
		return inven.find_char(p_cid);
	}

	/// <summary>
	/// Player id 기반으로 찾는다. (주의: player aid, db id, friend 등등 관리주체 다 다르니, 주의해서 사용할 것, 오브젝트 경우 player_aid, chacracter는 현재 db id)
	/// p_player 는 user db id 가아닌, aaid임을 유념할 것.
	/// </summary>
	/// <param name="p_player">P_player.</param>
	/// <param name="p_avatar_index">P_avatar_index.</param>
	public bool has_avatar_by_avatar_table_index(string p_player, int p_avatar_index) {
		data_item_inven _data_item_inven = get_player_inven (p_player);
		if(null == _data_item_inven) {
			log_reporter.ReportError("failed to get data item inven");
			return false;
		}
		
		return _data_item_inven.has_avatar_by_table_index (p_avatar_index);
	}
	
	/// <summary>
	/// The character is keyed by its own cid; when the inventory is missing, get_player_inven logs
	/// it and the character is not added.
	/// </summary>
	public void add_char(string p_player, obj_container p_char) {
		data_item_inven _data_item_inven = get_player_inven (p_player);
		if(null == _data_item_inven) {
			return;
		}
		_data_item_inven.add_char (p_char.get_cid(), p_char);
	}
	
	public void remove_char(string p_player, int p_cid) {
		if(false == _dic_inven.ContainsKey(p_player)) {
			return;
		}
		
		// 인벤에서 없앤다.
		data_item_inven inven = _dic_inven[p_player];
		inven.remove_char(p_cid);
	}
	
	/// <summary>
	/// Counts characters, not items, and returns 0 for an unknown player.
	/// </summary>
	public int get_number_of_avatars(string p_player) {
		if(false == _dic_inven.ContainsKey(p_player)) {
			return 0;
		}
		
		// 인벤에서 갯수를 반환.
		data_item_inven inven = _dic_inven[p_player];
		return inven._dic_char.Count;
	}
	
	public void clear() {
		// Drops every player's inventory, while the id generators keep their state.
		_dic_inven.Clear ();
	}
}
