/// <summary>
/// One avatar (hero) of table_avatar: its name.
/// </summary>
public class info_avatar
{
	public int info_id;
	public int info_name_id;

	public string get_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}
}
