/// <summary>
/// One consume item of table_consume_item: its name and icon.
/// </summary>
public class info_consume_item
{
	public int info_id;
	public int info_name_id;
	public int info_atlas;
	public string info_icon;

	public string get_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}
}
