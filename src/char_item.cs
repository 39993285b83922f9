/// <summary>
/// An item in an inventory: its record (db id, local id, table id) and the server's copy.
/// </summary>
public class char_item
{
	storage_item _storage = new storage_item();

	/// <summary>
	/// Takes the record's values, so the inventory's copy is not changed through the caller's.
	/// </summary>
	public void set_info(storage_item p_item)
	{
		_storage._db_id = p_item._db_id;
		_storage._id = p_item._id;
		_storage.set_item_table_id(p_item.get_item_table_id());
		_storage._count = p_item._count;
		_storage._equipped = p_item._equipped;
		_storage.set_st_item(p_item.get_st_item());
	}

	public string get_db_id()
	{
		return _storage._db_id;
	}

	public int get_id()
	{
		return _storage._id;
	}

	public info_item get_info_item()
	{
		return _storage.get_data();
	}

	/// <summary>
	/// The slot the item goes in; NONE when it has no table row.
	/// </summary>
	public ZENVOVIA.e_item_equip get_equip_type()
	{
		info_item _info = get_info_item();
		if (null == _info)
		{
			return ZENVOVIA.e_item_equip.NONE;
		}
		return _info.info_equip_type;
	}

	public void set_st_item(FenteRio.st_item p_st_item)
	{
		_storage.set_st_item(p_st_item);
	}

	public FenteRio.st_item get_st_item()
	{
		return _storage.get_st_item();
	}

	public void set_equipped(bool p_equipped)
	{
		_storage.set_equipped(p_equipped);
	}

	public bool is_equipped()
	{
		return _storage.is_equipped();
	}
}
