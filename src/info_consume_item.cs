/// <summary>
/// One row of table_consume_item: a consumable's name (string-table key) and icon.
/// </summary>
public class info_consume_item
{
	public int info_id;
	public int info_name_id;
	public int info_atlas;
	public string info_icon = string.Empty;

	public string get_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}
}
