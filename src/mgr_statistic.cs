/*
 * Holds runtime records for characters, items, quests and skills, each pairing a few stored
 * numbers with a row looked up from a game table singleton. storage_char is filled from a network
 * message, an st_avatar, another storage_char or an info_enemy, and keeps its info_avatar row in a
 * lazily filled cache. Nearly every getter reads that row through get_data and returns a fixed
 * default when the row cannot be found. storage_item caches its info_item by table id in the same
 * way and tracks the places it is selected from. storage_quest resolves a quest and its form.
 * storage_skill holds a skill row plus a weapon-specific resource row, derives cooldowns from its
 * owner's stats, and instantiates trigger and checker prefabs named in the resource table.
 */
using System.Collections.Generic;

using UnityEngine;

using FenteRio;


/// <summary>
/// Per-character record. Skill, weapon and socket ids use 0 as "not set yet", so set_info can later
/// replace them with the avatar table's defaults.
/// </summary>
[System.Serializable]
public class storage_char
{
	public storage_char()
	{
	}

	/// <summary>
	/// Stores the avatar index, caches the info_avatar row, then merges each skill id with the
	/// table in the same way: 0 takes the table value, a negative value is cleared to 0, and a
	/// positive value is kept. For example, a _leader_skill of 0 with a table value of 305 becomes
	/// 305, -1 becomes 0, and 42 stays 42.
	/// </summary>
	public void set_info( int p_avatar_table_index )
	{		
		_id_avatar = p_avatar_table_index;

		// Without the avatar table only the index is stored; the skill fields stay as they are,
		// and get_data can resolve _info later.
		if( null == table_avatar.singleton )
		{
			return;
		}

		_info = table_avatar.singleton.find_avatar( p_avatar_table_index );
		// When the row is missing, a notice is shown if the GUI exists, an error is always
		// reported, and every skill field is left unmerged.
		if( null == _info )
		{
			if( null != mgr_gui.singleton )
			{
				string msg = string.Format( "there is no avatar info in table. index = {0}, nic : {1}, device_id : {2}", p_avatar_table_index, FenteRio.web.singleton._user_info._name, FenteRio.util.get_device_id() );
				mgr_gui.singleton.show_msg( e_ui_msg_type._e_notice, msg, e_ui_msg._e_ok, null, null, null );
			}

			log_reporter.ReportError( string.Format( "there is no avatar info in table. index = {0}", p_avatar_table_index ) );
			return;
		}
		
		// Negative values end up as 0 rather than as the table default, so a negative id before
		// this call means "explicitly none" after it.
		if( 0 == _base_skill )
		{
			_base_skill = _info.info_base_skill;
		}
		else if( 0 > _base_skill )
		{
			_base_skill = 0;
		}

		if( 0 == _base_sub_skill )
		{
			_base_sub_skill = _info.info_base_sub_skill;
		}
		else if( 0 > _base_sub_skill )
		{
			_base_sub_skill = 0;
		}
		
		if( 0 == _leader_skill )
		{
			_leader_skill = _info.info_leader_skill;
		}
		else if( 0 > _leader_skill )
		{
			_leader_skill = 0;
		}
		
		if( 0 == _active_skill )
		{
			_active_skill = _info.info_active_skill;
		}
		else if( 0 > _active_skill )
		{
			_active_skill = 0;
		}

		if( 0 == _assistant_skill )
		{
			_assistant_skill = _info.info_assistant_skill;
		}
		else if( 0 > _assistant_skill )
		{
			_assistant_skill = 0;
		}

		if( 0 == _passive1_skill )
		{
			_passive1_skill = _info.info_passive1_skill;
		}
		else if( 0 > _passive1_skill )
		{
			_passive1_skill = 0;
		}
		
		if( 0 == _passive2_skill )
		{
			_passive2_skill = _info.info_passive2_skill;
		}
		else if( 0 > _passive2_skill )
		{
			_passive2_skill = 0;
		}

		if( 0 == _subelement_skill )
		{
			_subelement_skill = _info.info_subelement_skill;
		}
		else if( 0 > _subelement_skill )
		{
			_subelement_skill = 0;
		}

		if( 0 == _extra_skill_1 )
		{
			_extra_skill_1 = _info.info_extra_skill_1;
		}
		else if( 0 > _extra_skill_1 )
		{
			_extra_skill_1 = 0;
		}

		// The weapon comes first from info_weapon_set, and falls back to info_weapon only when the
		// set value is 0. A negative set value clears the weapon to 0.
		if( 0 == _weapon )
		{
			_weapon = _info.info_weapon_set;
			if ( 0 == _weapon ) 
			{
				_weapon = _info.info_weapon;
			} 
			else if ( 0 > _weapon )
			{
				_weapon = 0;
			}
		}
		else if( 0 > _weapon )
		{
			_weapon = 0;
		}
		
		// Table skills are added only to an empty list. Enemy skills appended by copy(info_enemy)
		// before its set_info call therefore win over the avatar's list.
		if( 0 == _lst_skill.Count )
		{
			_lst_skill.AddRange( _info._lst_skill );
		}
	}
	
	/// <summary>
	/// Resets to an empty record. _id_slot and _lvl_char become 0 here, while their field
	/// initializers are -1 and 1.
	/// </summary>
	public void clear()
	{
		_id = -1;
		_cid = -1;

		_id_avatar = -1;
		_count = 0;
		_id_slot = 0;
		_lvl_char = 0;
		_lvl_skill = 0;
		
		_base_skill = 0;
		_base_sub_skill = 0;
		_leader_skill = 0;
		_active_skill = 0;
		_assistant_skill = 0;
		_passive1_skill = 0;
		_passive2_skill = 0;
		_subelement_skill = 0;
		_extra_skill_1 = 0;
		_weapon = 0;
		_socket_1 = 0;
		_socket_2 = 0;
		_socket_3 = 0;
		_exp = 0;
		_drop_exp = 0;

		_b_base_skill = false;
		_b_enemy = false;
		_info = null;
		_enemy = null;

		_lst_skill.Clear();
	}

	/// <summary>
	/// Takes index, enchant step and exp from the avatar data, then derives the level from exp.
	/// get_exp_type supplies the curve through get_data: the cached row if one exists, otherwise a
	/// lookup by the _id_avatar just set.
	/// </summary>
	public void copy( st_avatar p_char )
	{
		_id_avatar = p_char._index;
		_lvl_enchant = p_char._enchant_step;

		_exp = p_char._exp;

		_lvl_char = util_avatar_stat.calculate_level( _exp, get_exp_type() );

		// _weapon is overwritten only when a weapon item is equipped; otherwise it keeps its
		// previous value.
		if( null != p_char._st_equips._weapon_st_item )
		{
			_weapon = p_char._st_equips._weapon_st_item._index;
		}
	}
	
	/// <summary>
	/// Copies fields one by one. _info, _cid, _lvl_enchant and _b_base_skill are not copied, and
	/// _info is resolved lazily later through get_data.
	/// </summary>
	public void copy( storage_char p_char )
	{
		_id	= p_char._id;
		
		_id_avatar	= p_char._id_avatar;
		_count	= p_char._count;
		
		_id_slot	= p_char._id_slot;
		_lvl_char	= p_char._lvl_char;
		_lvl_skill	= p_char._lvl_skill;
		
		_base_skill	= p_char._base_skill;
		_base_sub_skill	= p_char._base_sub_skill;
		_leader_skill	= p_char._leader_skill;
		_active_skill	= p_char._active_skill;
		_assistant_skill	= p_char._assistant_skill;
		_passive1_skill	= p_char._passive1_skill;
		_passive2_skill	= p_char._passive2_skill;
		_subelement_skill	= p_char._subelement_skill;
		_extra_skill_1	= p_char._extra_skill_1;
		_weapon	= p_char._weapon;
		
		_socket_1	= p_char._socket_1;
		_socket_2	= p_char._socket_2;
		_socket_3	= p_char._socket_3;

		_exp		= p_char._exp;
		_drop_exp	= p_char._drop_exp;

		_b_enemy = p_char._b_enemy;
		// The enemy row is shared by reference, not duplicated.
		_enemy = p_char._enemy;

		// Appends rather than replaces. Entries already in this list remain, so clear() must run
		// first to get an exact copy.
		_lst_skill.AddRange( p_char._lst_skill );
	}
	
	/// <summary>
	/// Fills the record from an enemy row and marks it as an enemy. It then calls set_info, so any
	/// skill left at 0 by the enemy row takes the avatar default and any negative id is cleared.
	/// </summary>
	public void copy( info_enemy p_enemy )
	{
		_id = p_enemy.info_id;
		_id_avatar = p_enemy.info_avatar_id;
		_lvl_char = p_enemy.info_level;
		
		_base_skill = p_enemy.info_base_skill;
		_base_sub_skill = p_enemy.info_sub_base_skill;
		_leader_skill = p_enemy.info_leader_skill;
		_active_skill = p_enemy.info_active_skill;
		_assistant_skill = p_enemy.info_assistant_skill;
		_passive1_skill = p_enemy.info_passive1_skill;
		_passive2_skill = p_enemy.info_passive2_skill;
		_subelement_skill = p_enemy.info_subelement_skill;
		_extra_skill_1 = p_enemy.info_extra1_skill;
		_weapon = p_enemy.info_weapon;
		
		_socket_1 = p_enemy.info_socket_1;
		_socket_2 = p_enemy.info_socket_2;
		_socket_3 = p_enemy.info_socket_3;
		
		_drop_exp = p_enemy.info_exp;

		_b_enemy = true;
		_enemy = p_enemy;
		
		// The flag is only ever set here, never reset; a positive base_skill_ani_change turns it
		// on.
		if( p_enemy.base_skill_ani_change > 0 )
		{
			_b_base_skill = true;
		}

		// This runs before set_info, so a non-empty enemy skill list blocks the avatar's list from
		// being added.
		_lst_skill.AddRange( p_enemy._lst_skill );

		set_info( _id_avatar );
	}
	
	/// <summary>
	/// Ids start at -1, so an unfilled record is distinguishable from one with id 0.
	/// </summary>
	public int _id = -1;
	public int _cid = -1;
	public int _id_avatar = -1;
	/// <summary>
	/// Created once and reused. clear() empties it, and the copy methods append to it.
	/// </summary>
	public List<int> _lst_skill = new List<int>();
	public int _count = 0;
	public int _id_slot = -1;
	public int _lvl_char = 1;
	public int _lvl_skill = 0;
	
	public int _base_skill = 0;
	public int _base_sub_skill = 0;

	public int _leader_skill = 0;
	public int _active_skill = 0;
	public int _assistant_skill = 0;
	
	public int _passive1_skill = 0;
	public int _passive2_skill = 0;
	
	public int _subelement_skill = 0;
	public int _extra_skill_1 = 0;
	public int _weapon = 0;

	public int _socket_1 = 0;
	public int _socket_2 = 0;
	public int _socket_3 = 0;

	//experience
	public int _exp = 0;
	public int _drop_exp = 0;
	public int _lvl_enchant = 0;

	//enemy
	public bool _b_enemy = false;
	public bool _b_base_skill = false;
	//common
	public info_avatar _info = null;
	public info_enemy _enemy = null;


	/// <summary>
	/// Returns the cached row, or on a cache miss logs a warning and looks the row up by
	/// _id_avatar. A failed lookup leaves _info null, so the next call warns and tries again.
	/// </summary>
	public info_avatar get_data()
	{
		if( null != _info )
		{
			return _info;
		}

		log_reporter.ReportWarning( "storage_avatar's _info is null." );

		if( null == table_avatar.singleton )
		{
			log_reporter.ReportError( "table avatar is null." );
			return null;
		}

		_info = table_avatar.singleton.find_avatar( _id_avatar );
		if( null == _info )
		{
			log_reporter.ReportError( string.Format( "faild to find avatar in table. id : {0}", _id_avatar ) );
		}

		return _info;
	}
	
	/// <summary>
	/// The enemy row is returned only for records marked by copy(info_enemy).
	/// </summary>
	public info_enemy get_enemy_data()
	{
		if ( false == _b_enemy )
		{
			return null;
		}
		
		return _enemy;
	}
	
	/// <summary>
	/// A _weapon of 0 or less falls back to the avatar's base info_weapon. Without the item table,
	/// the result is null.
	/// </summary>
	public info_item get_weapon()
	{
		info_avatar info_avatar = null;
		if( null == table_item.singleton )
		{
			return null;
		}
		
		if( 0 >= _weapon )
		{
			info_avatar = get_data();
			if( null == info_avatar )
			{
				return null;
			}
			
			return table_item.singleton.find_item( info_avatar.info_weapon );
		}
		
		return table_item.singleton.find_item( _weapon );
	}
	
	/// <summary>
	/// Reads _info after get_data has filled it, and returns 0 when no row is found.
	/// </summary>
	public int	get_table_id() {
		int table_id = 0;

		info_avatar	info_avatar = get_data();
		if( null != info_avatar ) {
			table_id = _info.info_id;
		}
		
		return	table_id;
	}

	public int	get_enchant_id() {
		int enchant_id = 0;
		
		info_avatar	info_avatar = get_data();
		if( null != info_avatar ) {
			enchant_id = _info.info_enchant_id;
		}
		
		return	enchant_id;
	}

	public int get_grade()
	{
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar) 
		{
			return _info.info_grade;
		}
		
		return 0;
	}

	public int get_portrait_type()
	{
		info_avatar info_avatar = get_data();
		if ( null == info_avatar )
		{
			return 0;
		}
		
		return info_avatar.info_dialog_camera;
	}

	public int get_preview_cam_type()
	{
		info_avatar info_avatar = get_data();
		if ( null == info_avatar )
		{
			return 0;
		}
		
		return info_avatar.info_preview_camera;
	}

	/// <summary>
	/// Only positive prefix ids are looked up. table_string.singleton is used without a null check,
	/// so the string table must be loaded before any name getter runs.
	/// </summary>
	public string get_prefix_01_name()
	{
		string name = string.Empty;

		info_avatar	info_avatar = get_data();
		if( null != info_avatar && _info.info_prefix_01_id > 0 ) 
		{
			name = table_string.singleton.get_string_by_key( _info.info_prefix_01_id );
		}

		return name;
	}

	public string get_prefix_02_name()
	{
		string name = string.Empty;

		info_avatar	info_avatar = get_data();
		if( null != info_avatar && _info.info_prefix_02_id > 0 ) 
		{
			name = table_string.singleton.get_string_by_key( _info.info_prefix_02_id );
		}
		
		return name;
	}

	public string get_prefix_03_name()
	{
		string name = string.Empty;
		
		info_avatar	info_avatar = get_data();
		if( null != info_avatar && _info.info_prefix_03_id > 0 ) 
		{
			name = table_string.singleton.get_string_by_key( _info.info_prefix_03_id );
		}
		
		return name;
	}

	public string get_name()
	{
		string name = string.Empty;
		
		info_avatar	info_avatar = get_data();
		if( null != info_avatar && _info.info_name_id > 0 ) 
		{
			name = table_string.singleton.get_string_by_key( _info.info_name_id );
		}
		
		return name;
	}
	
	/// <summary>
	/// Every non-empty prefix is followed by one space. For example, "Brave", "" and "Old" give
	/// "Brave Old ".
	/// </summary>
	public string get_prefix_name()
	{
		string prefix_01 = get_prefix_01_name();
		string prefix_02 = get_prefix_02_name();
		string prefix_03 = get_prefix_03_name();
		string prefix = string.Empty;

		if( false == string.IsNullOrEmpty( prefix_01 ) ) 
		{
			prefix += prefix_01 + " ";
		}
		if( false == string.IsNullOrEmpty( prefix_02 ) ) 
		{
			prefix += prefix_02 + " ";
		}
		if( false == string.IsNullOrEmpty( prefix_03 ) ) 
		{
			prefix += prefix_03 + " ";
		}

		return prefix;
	}

	/// <summary>
	/// A space is added after a non-empty prefix that already ends in one. The example above with
	/// the name "Hero" therefore gives "Brave Old  Hero", with two spaces; with no prefixes the
	/// result is just the name.
	/// </summary>
	public string get_full_name()
	{
		string prefix = get_prefix_name();
		string name = get_name();
		
		string full_name = string.Empty;
		if( false == string.IsNullOrEmpty( prefix ) )
		{
			full_name = prefix + " ";
		}
		
		full_name += name;
		
		return full_name;
	}
				
	/// <summary>
	/// Defaults to curve 1 when no avatar row is found; copy(st_avatar) feeds this value into
	/// calculate_level.
	/// </summary>
	public int get_exp_type() 
	{
		int exp_type = 1;

		info_avatar	info_avatar = get_data();
		if( null != info_avatar ) 
		{
			exp_type = _info.info_exp_type;
		}

		return exp_type;
	}
	
	/// <summary>
	/// Returns NONE when no row is found.
	/// </summary>
	public ZENVOVIA.e_class get_class()
	{
		ZENVOVIA.e_class cls = ZENVOVIA.e_class.NONE;

		info_avatar info_avatar = get_data();
		if( null != info_avatar ) 
		{
			cls = _info.info_class;
		}

		return cls;
	}
	
	/// <summary>
	/// Returns ALL, not a single element, when no row is found.
	/// </summary>
	public ZENVOVIA.e_elem get_element()
	{
		ZENVOVIA.e_elem elem = ZENVOVIA.e_elem.ALL;
		
		info_avatar info_avatar = get_data();
		if( null != info_avatar ) 
		{
			elem = _info.info_element;
		}
		
		return elem;
	}

	/// <summary>
	/// Returns the same info_PHY_DEF value as get_physic_defensive_power.
	/// </summary>
	public int get_defensive_power()
	{
		int ret = 0;
		
		info_avatar info_avatar = get_data();
		if( null != info_avatar ) 
		{
			ret = _info.info_PHY_DEF;
		}
		
		return ret;
	}

	public int get_physic_defensive_power()
	{
		int ret = 0;
		
		info_avatar info_avatar = get_data();
		if( null != info_avatar ) 
		{
			ret = _info.info_PHY_DEF;
		}
		
		return ret;
	}
	
	public int get_magic_defensive_power()
	{
		int ret = 0;
		
		info_avatar info_avatar = get_data();
		if( null != info_avatar ) 
		{
			ret = _info.info_MAG_DEF;
		}
		
		return ret;
	}
	
	public int get_attack_power()
	{
		int ret = 0;
		
		info_avatar info_avatar = get_data();
		if( null != info_avatar ) 
		{
			ret = _info.info_ATK;
		}
		
		return ret;
	}
	
	public int get_hp()
	{
		int ret = 0;
		
		info_avatar info_avatar = get_data();
		if( null != info_avatar ) 
		{
			ret = _info.info_HP;
		}
		
		return ret;
	}
	
	/// <summary>
	/// The level comes from the stored field, not from the table.
	/// </summary>
	public int	get_level() {
		return	_lvl_char;
	}
	
	public int	get_enchant() {
		return	_lvl_enchant;
	}

	public void set_enchant( int p_enchant_step )
	{
		_lvl_enchant = p_enchant_step;
	}
	
	/// <summary>
	/// Only positive atlas ids are resolved, and mgr_gui.singleton is used without a null check.
	/// </summary>
	public UIAtlas	get_atlas() {
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar && info_avatar.info_atlas > 0) {
			return	mgr_gui.singleton.get_ui_atlas(info_avatar.info_atlas);
		}
		
		return null;
	}
	
	public UIAtlas	get_atlas_lu() {
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar && info_avatar.info_atlas > 0) {
			return	mgr_gui.singleton.get_ui_atlas_lu(info_avatar.info_atlas);
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns false when there is no row or atlas id. Otherwise the callback is passed to mgr_obj
	/// and its result is returned.
	/// </summary>
	public bool load_atlas( query_async_load p_callback )
	{
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar && info_avatar.info_atlas > 0) 
		{
			return mgr_obj.singleton.load_ui_atlas( info_avatar.info_atlas, p_callback );
		}
		
		return false;
	}
	
	public bool load_atlas_lu( query_async_load p_callback )
	{
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar && info_avatar.info_atlas > 0) 
		{
			return mgr_obj.singleton.load_ui_atlas_lu( info_avatar.info_atlas, p_callback );
		}
		
		return false;
	}
	
	public Texture	get_texture() {
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar && info_avatar.info_atlas > 0) {
			return	mgr_gui.singleton.load_ui_texture(info_avatar.info_atlas);
		}
		
		return null;
	}
	
	public string get_icon() {
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar) {
			return	info_avatar.info_icon;
		}
		
		return string.Empty;
	}

	public int get_max_level() {
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar) {
			return	info_avatar.info_max_level;
		}
		
		return 0;
	}		

	public int get_max_soul() {
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar) {
			return	info_avatar.info_soul_max;
		}
		return 0;
	}		
	
	/// <summary>
	/// An o of 1 selects the attack01 count, and any other value selects attack02.
	/// </summary>
	public int get_attack_motion_count(int o) {
		info_avatar	info_avatar = get_data();
		if (null != info_avatar) {
			if( o == 1) 
				return	info_avatar.info_attack01_cnt;
			else
				return	info_avatar.info_attack02_cnt;
		}

		return 0;
	}
	
	public int get_max_enchant_step()
	{
		info_avatar	info_avatar = get_data();
		
		if( null != info_avatar ) 
		{
			return info_avatar.info_max_enchant;
		}
		
		return 0;
	}
	
	public ZENVOVIA.e_figure_view_type get_figure_view()
	{
		info_avatar	info_avatar = get_data();
		
		if( null != info_avatar ) 
		{
			return info_avatar.info_figure_view;
		}
		
		return ZENVOVIA.e_figure_view_type.NONE;
	}

	public int get_figure_mode_scene_id()
	{
		info_avatar	info_avatar = get_data();

		if( null != info_avatar ) 
		{
			return info_avatar.info_figure_scene_id;
		}

		return 0;
	}

	public int get_set_id()
	{
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar) {
			return	info_avatar.info_set_id;
		}
		
		return 0;
	}

	public ZENVOVIA.e_weapon get_weapon_type()
	{
		info_avatar	info_avatar = get_data();
		
		if (null != info_avatar) {
			return	info_avatar.info_weapon_type;
		}
		
		return ZENVOVIA.e_weapon.NONE;
	}

	//////////////////////////////////////////////////////////////////////////
	// 	network
	//////////////////////////////////////////////////////////////////////////
	public void read( Lidgren.Network.NetIncomingMessage _im )
	{
		// Reads seven Int32 values in a fixed order that write() must match exactly. Skill ids,
		// weapon, sockets and enchant are not sent.
		_id			= _im.ReadInt32();
		_id_avatar	= _im.ReadInt32();
		_count		= _im.ReadInt32();
		_id_slot	= _im.ReadInt32();
		_lvl_char	= _im.ReadInt32();
		_lvl_skill	= _im.ReadInt32();
		_exp		= _im.ReadInt32();
	}

	public void write( Lidgren.Network.NetOutgoingMessage _om )
	{
		_om.Write( _id );
		_om.Write( _id_avatar );
		_om.Write( _count );
		_om.Write( _id_slot );
		_om.Write( _lvl_char );
		_om.Write( _lvl_skill );
		_om.Write( _exp );
	}
}


//----------------------------------------------------------------------
// item genetic structure
//----------------------------------------------------------------------
[System.Serializable]
public class storage_item
{
	/// <summary>
	/// Item record. Its table id is private, so every change of id goes through set_item_table_id,
	/// which drops the cached row.
	/// </summary>
	public storage_item()
	{
	}

	/// <summary>
	/// Clearing _info makes the next get_data call look up the row for the new id.
	/// </summary>
	public void set_item_table_id( int p_table_id )
	{
		_info = null;
		_id_item	= p_table_id;
	}
	
	public int get_item_table_id()
	{
		return _id_item;
	}

	/// <summary>
	/// Returns the cached row, or looks it up by id. Ids below 1 return null without a lookup, and
	/// a failed lookup is logged and retried on each call.
	/// </summary>
	public info_item get_data()
	{
		if( null != _info )
		{
			return _info;							
		}
		
		if( 1 > _id_item )
		{
			return null;
		}

		if( null == table_item.singleton )
		{
			return null;
		}
		
		_info	= table_item.singleton.find_item( _id_item );
		if( null == _info )
		{
			log_reporter.ReportError( string.Format( "can't find info_item. id:{0}", _id_item ) );
		}
		
		return _info;
	}

	public void	set_st_item(FenteRio.st_item p_st_item) {
		_st_item = p_st_item;
	}

	public FenteRio.st_item get_st_item() {
		return	_st_item;
	}

	public void set_equipped( bool p_equipped )
	{
		_equipped = p_equipped;
	}

	public bool is_equipped()
	{
		return _equipped;
	}

	/// <summary>
	/// Routes the id through set_item_table_id(-1) and empties the selection list. _equipped,
	/// _char_net_id and _st_item keep their values.
	/// </summary>
	public void clear()
	{
		_db_id	= string.Empty;
		_id		= -1;

		set_item_table_id( -1 );
		
		_count	= 0;
		_id_slot	= 0;
		_lvl_char	= 0;
		_lvl_skill	= 0;
		_exp	= 0;
		_info	= null;

		clear_selected();
	}

	/// <summary>
	/// Adds or removes the source only when needed, so the list never holds duplicates and acts as
	/// a small set.
	/// </summary>
	public void	set_selected_from( e_selected_from p_selected_from, bool p_select ) {
		if( p_select ) {
			if( false == is_selected_from( p_selected_from ) ) {
				_selected_list.Add( p_selected_from );
			}
		}
		else {
			if( is_selected_from( p_selected_from ) ) {
				_selected_list.Remove( p_selected_from );
			}
		}
	}
	public bool	is_selected_from( e_selected_from p_selected_from ) {
		return	_selected_list.Contains( p_selected_from );
	}
	public void	clear_selected() {
		_selected_list.Clear();
	}

	public string	_db_id		= string.Empty;
	public int		_id			= -1;
	private int		_id_item	= -1;
	public int		_count		= 0;
	public int		_id_slot	= 0;
	public int		_lvl_char	= 0;
	public int		_lvl_skill	= 0;
	
	public int	_exp	= 0;

	/// <summary>
	/// Holds the places this item is currently selected from; only set_selected_from and
	/// clear_selected change it.
	/// </summary>
	private List<e_selected_from>	_selected_list = new List<e_selected_from>();
	
	public bool _equipped = false;
	public long _char_net_id = 0L;

	public info_item _info = null;
	private st_item	_st_item;
}

//----------------------------------------------------------------------
// quest genetic structure
//----------------------------------------------------------------------
public class storage_quest 
{
	public int	_index = 0;
	public int	_idx_quest = 0;
	public bool	_complete = false;
	public bool	_reward = false;
	public int	_exp = 0;
	
	public info_quest	_quest = null;
	public info_quest_form	_form	= null;

	public storage_quest() 
	{
	}

	/// <summary>
	/// Assumes both quest table singletons exist. On a miss, _quest becomes null while _idx_quest
	/// and _form keep their earlier values.
	/// </summary>
	public void	set_info(int p_id) 
	{
		_quest	= table_quest.singleton.find_quest( p_id );
		if ( null != _quest ) 
		{
			_idx_quest	= p_id;
			_form	= table_quest_form.singleton.find_quest_form( _quest.info_quest_form_idx );
			
		}
	}
	
	/// <summary>
	/// Returns 0 when no quest is resolved; otherwise the quest row's next id.
	/// </summary>
	public int	get_next() 
	{
		if (null == _quest) {
			return	0;
		}
		
		return	_quest.info_next_quest;
	}
	
	public int	get_reward() 
	{
		if (null == _quest) 
		{
			return	0;
		}
		
		return	_quest.info_reward;
	}
}

//===============================================
//			Skill Genetic structure
//===============================================
[System.Serializable]
public class storage_skill
{	
	/// <summary>
	/// Skill record. _info is the skill row; _res is that skill's resource row for one weapon type.
	/// </summary>
	public int 	_id	= 0;
	public int 	_level = 0;
	public bool _b_open = false;
	public int _id_skill = -1;
	
	public info_skill		_info	= null;
	public info_skill_res	_res	= null;
	
	/// <summary>
	/// The owner is read only by the cooldown getters and must be assigned from outside.
	/// </summary>
	public obj_container	_owner	= null;
	
	public storage_skill() 
	{
	}
	
	/// <summary>
	/// Resets only the two ids; _info, _res, _level and _b_open keep their values.
	/// </summary>
	public void	clear() 
	{
		_id		= -1;
		_id_skill	= -1;
	}
	
	/// <summary>
	/// Shares the info and resource rows by reference. _owner is not copied, so cooldowns on the
	/// copy use table values until an owner is set.
	/// </summary>
	public void	copy( storage_skill p_ref ) 
	{
		_id		= p_ref._id;
		_id_skill	= p_ref._id_skill;
		_level	= p_ref._level;
		_b_open	= p_ref._b_open;
		
		_info	= p_ref._info;
		_res	= p_ref._res;
	}
	
	/// <summary>
	/// Looks up the skill row and then the resource row for the weapon. On a miss, _res keeps
	/// whatever it held before.
	/// </summary>
	public void	set_info(int p_id_skill, ZENVOVIA.e_weapon p_weapon) 
	{
		_id_skill	= p_id_skill;
		
		_info	= table_skill.singleton.find_data( _id_skill );
		if (null != _info) 
		{
			_res	= _info.get_res_by_weapon( p_weapon );
		}
	}
	
	/// <summary>
	/// Re-selects the resource row after a weapon change without looking the skill up again.
	/// </summary>
	public void	change_res_info(ZENVOVIA.e_weapon p_weapon) 
	{
		if (null != _info) 
		{
			_res	= _info.get_res_by_weapon( p_weapon );
		}
	}
	
	public string	get_skill_name() 
	{
		if (null == _info) 
		{
			return	string.Empty;
		}
		
		return	_info.get_skill_name();
	}
	
	public int get_id()
	{
		return _id;
	}

	public int get_skill_id() 
	{
		if ( null == _info ) 
		{
			return	-1;
		}
		
		return	_info.info_id;
	}
	
	public int get_skill_cost() 
	{
		if ( null == _info ) 
		{
			return	-1;
		}
		
		return	_info.info_cost;
	}	

	/// <summary>
	/// Base skills whose owner has a positive attack speed use speed minus speed times rate instead
	/// of the table value. For example, speed 1.2 and rate 0.25 give 1.2 - 0.3 = 0.9. All other
	/// cases return the table cool time.
	/// </summary>
	public float get_cool_time()
	{
		if( null == _info )
		{
			return 0.0f;
		}

		float cool_time = _info.info_cool_time;

		// 일반기 경우 아템 에디터 공속계산으로 쿨타임 구함
		// weapon스테이터스를 참조해서 줄임 역수
		if( ZENVOVIA.e_skill_equip.BASE == _info.info_equip_type )
		{
			if( null != _owner )
			{
				if( 0.0f < _owner._stat.get_atk_speed() )
				{
					// 줄어든다.
					cool_time = _owner._stat.get_atk_speed() - ( _owner._stat.get_atk_speed() * _owner._stat.get_atk_speed_rate() );
				}
			}
		}

		return cool_time;
	}

	/// <summary>
	/// Only ACTIVE skills have a group cooldown; every other type returns 0. The owner's value is
	/// clamped to 0..1000 and applied per thousand. For example, a table value of 10 with an owner
	/// value of 250 gives 10 - 10 * 250 * 0.001 = 7.5, and a value of 1000 or more gives 0.
	/// </summary>
	public float get_cool_time_group()
	{
		if( null == _info )
		{
			return 0.0f;
		}

		float cool_time_group = _info.info_cool_time_group;

		if( ZENVOVIA.e_skill_equip.ACTIVE == _info.info_equip_type )
		{
			if( null != _owner )
			{
				float value = _owner._stat.get_cool_time_group();

				if (1000.0f <= value) 
				{
					value = 1000.0f;
				}
				// 한계치 이하인 경우 
				else if (0.0f > value) 
				{
					value = 0.0f;
				}

				cool_time_group -= _info.info_cool_time_group * value * 0.001f;
			}
		}
		else
		{
			return 0.0f;
		}

		return cool_time_group;
	}
	
	/// <summary>
	/// A missing resource row or a negative index logs a message and returns -1.
	/// </summary>
	public int	get_ani(int p_idx) 
	{
		if (null == _res) 
		{
			Debug.Log(string.Format("storage skill get_ani {0} null == _res", p_idx));
			return	-1;
		}
		
		if (0 > p_idx) 
		{
			Debug.Log(string.Format("storage skill get_ani {0} p_idx < 0", p_idx));
			return	-1;
		}
		
		return	_res.info_lst_ani[ p_idx ];
	}
	
	/// <summary>
	/// Getters backed by _res return fixed defaults such as ARC, ACTOR, AVA_BOT, white or 0.1 when
	/// no resource row is set.
	/// </summary>
	public ZENVOVIA.e_area	get_area() 
	{
		if (null == _res) 
		{
			return	ZENVOVIA.e_area.ARC;
		}
		
		return	_res.info_area;
	}
	
	public float get_fov()
	{
		if (null == _res) 
		{
			return	0.0f;
		}
		
		return _res.info_fov;
	}
	
	public float get_near()
	{
		if (null == _info) 
		{
			return	0.0f;
		}
		
		return	_info.info_min_range;
	}
	
	public float get_far()
	{
		if (null == _info) 
		{
			return	0.0f;
		}
		
		return	_info.info_max_range;
	}
	
	public ZENVOVIA.e_skill_equip get_skill_equip()
	{
		if (null == _info) 
		{
			return	ZENVOVIA.e_skill_equip.BASE;
		}
		
		return	_info.info_equip_type;
	}
	
	public UIAtlas get_atlas()
	{
		if ( null == _info ) 
		{
			return	null;
		}
		
		return	mgr_gui.singleton.get_ui_atlas( _info.info_atlas );
	}
	
	public string get_icon() 
	{
		if ( null == _info ) 
		{
			return	string.Empty;
		}
		
		return	_info.info_icon;
	}
	
	public int	get_production()
	{
		if ( null == _info ) 
		{
			return	0;
		}
		
		return _info.info_production;
	}
	
	public float	get_cast_time()
	{
		if ( null == _info ) 
		{
			return	0.0f;
		}
		
		return	_info.info_cast_time;
	}
	
	public ZENVOVIA.e_skill_type	get_skill_type() 
	{
		if (null == _res) 
		{
			return ZENVOVIA.e_skill_type.ACTOR;
		}
		
		return	_res.info_skilltype;
	}
	
	public ZENVOVIA.e_skill_start	get_skill_start() 
	{
		if (null == _res) 
		{
			return ZENVOVIA.e_skill_start.AVA_BOT;
		}
		
		return	_res.info_startpos;
	}
	
	public ZENVOVIA.e_skill_force	get_skill_force() 
	{
		if (null == _res) 
		{
			return ZENVOVIA.e_skill_force.NONE;
		}
		
		return	_res.info_forcetype;
	}
	
	public ZENVOVIA.e_skill_start	get_skill_start_effpos() 
	{
		if (null == _res) 
		{
			return ZENVOVIA.e_skill_start.AVA_BOT;
		}
		
		return	_res.info_start_effpos;
	}
	
	public int	get_aniuse() 
	{
		if (null == _res) 
		{
			return	0;
		}
		
		return	_res.info_aniuse;
	}
	
	public float	get_apply_time()
	{
		if (null == _res) 
		{
			return	0.0f;
		}
		
		// Returns the resource row's info_aniuse value converted to float.
		return	_res.info_aniuse;
	}
	
	public float	get_interval()
	{
		if (null == _res) 
		{
			return	0.0f;
		}
		
		return	_res.info_interval;
	}
	
	public int	get_strat_eff()
	{
		if (null == _res) 
		{
			return	0;
		}
		
		return	_res.info_start_eff;
	}
	
	public int	get_beaten_eff() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_beaten_eff;
	}
	
	public int	get_beaten_eff_friend() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_beaten_player;
	}
	
	public int	get_beaten_eff_enemy() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_beaten_enemy;
	}
	
	public int	get_eff_explosion() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_expolsion_eff;
	}
	
	public int	get_start_sd() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_start_sd;
	}
	
	public int	get_beaten_sd() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_beaten_sd;
	}
	
	public int	get_effectattach() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_effectattach;
	}
	
	public int	get_checker() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_checker;
	}
	
	public Color	get_beaten_color() {
		if (null == _res) {
			return	Color.white;
		}
		
		return	_res.info_beatem_color;
	}

	public float	get_beaten_time() {
		if (null == _res) {
			return	0.1f;
		}
		
		return	_res.info_beaten_time;
	}
	
	public int	get_posbeaten_use() {
		if (null == _res) {
			return	0;
		}
		
		return	_res.info_posbeaten_use;
	}
	
	public ZENVOVIA.e_interface_target	get_interface_target() {
		if (null == _info) {
			return	ZENVOVIA.e_interface_target.NONE;
		}
		
		return	_info.info_interface_target;
	}

	//---------------------------------------------
	//		객체 생성
	//---------------------------------------------
	public trigger_skill create_trigger_skill( obj_container p_con_owner, obj_container p_target )
	{
		// Builds a trigger in four steps: resource id to bundle and asset names, asset to prefab,
		// prefab to instance, instance to trigger_skill component. Each step returns null when it
		// fails.
		if( null == _res )
		{
			return null;
		}

		// resource table에서 번들명, 에셋명을 읽어옴
		data_resource res = table_resource.singleton.find_info( _res.info_trigger );
		if( null == res )
		{
			Debug.Log( string.Format( "error create_trigger_skill, index {0}", _res.info_trigger ) );
			return null;
		}
		
		// Loads the prefab through mgr_resource using the bundle and asset names from the resource
		// row.
		Object prefab = mgr_resource.singleton.Load( res._bundle_name, res._name  );
		if( null == prefab )
		{
			Debug.Log( string.Format( "error create_trigger_skill _info  {0} {1}", res._bundle_name, res._name ) );
			return null;
		}
		
		GameObject obj_root = Object.Instantiate( prefab ) as GameObject;
		if( null == obj_root )
		{
			Debug.Log( string.Format( "error create_trigger_skill _info  {0} {1}", res._bundle_name, res._name ) );
			return null;
		}
		
		trigger_skill cmp_trigger_skill = obj_root.GetComponent<trigger_skill>();
		// The instance is not destroyed here when it lacks the component.
		if( null == cmp_trigger_skill )
		{
			return null;
		}

		// The target is optional. The owner is required, because get_cid is called on it without a
		// check.
		if( null != p_target )
		{
			cmp_trigger_skill._tf_target = p_target.get_tf();
			cmp_trigger_skill._target_cid = p_target.get_cid();
		}

		cmp_trigger_skill._con_owner = p_con_owner;
		cmp_trigger_skill._owner_cid = p_con_owner.get_cid();
		// Passes this skill to the trigger's _info through its copy method, so the trigger sees
		// this skill's ids, level and rows.
		cmp_trigger_skill._info.copy( this );

		return cmp_trigger_skill;
	}
	
	/// <summary>
	/// Logs and returns null for an unknown resource id. Otherwise it instantiates the prefab at
	/// the origin, parents it under the owner if one is given, and returns its skill_checker
	/// component, which may be null.
	/// </summary>
	public skill_checker create_checker( int p_res, obj_container p_con_owner ) 
	{
		data_resource	res = table_resource.singleton.find_info( p_res );
		if ( null == res )
		{
			log_reporter.ReportError( string.Format( "There is no resource in table resource. id = {0}", p_res ) );
		}
		
		if (null == res) 
		{
			return	null;
		}
		
		GameObject	obj_root = Object.Instantiate(mgr_resource.singleton.Load(res._bundle_name, res._name), Vector3.zero, Quaternion.identity) as GameObject;
		if (null == obj_root) {
			return	null;
		}
		
		if (null != p_con_owner) {
			obj_root.transform.parent = p_con_owner.transform;
		}
		
		// The owner is assigned to the component only when the prefab has one.
		skill_checker	cmp = obj_root.GetComponent<skill_checker>();
		if (null != cmp) {
			cmp._owner = p_con_owner;
		}

		return	cmp;
	}

	//////////////////////////////////////////////////////////////////////////
	// 	network
	//////////////////////////////////////////////////////////////////////////
	public void read( Lidgren.Network.NetIncomingMessage _im ) {
	}
	
	public void write( Lidgren.Network.NetOutgoingMessage _om ) {
	}


	//////////////////////////////////////////////////////////////////////////
	//
	//////////////////////////////////////////////////////////////////////////
	public void	copy_trigger_skill(trigger_skill p_trigger, obj_container p_con_owner, obj_container p_target) 
	{
		// Wires an existing trigger the same way create_trigger_skill wires a new one. p_con_owner
		// must not be null.
		if (null != p_target) 
		{
			p_trigger._tf_target = p_target.get_tf();
			p_trigger._target_cid = p_target.get_cid();
		}

		p_trigger._con_owner = p_con_owner;
		p_trigger._owner_cid = p_con_owner.get_cid();
		p_trigger._info.copy( this );
	}
	
	
}
