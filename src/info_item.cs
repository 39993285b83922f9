/// <summary>
/// One item of table_item: its name.
/// </summary>
public class info_item
{
	public int info_id;
	public int info_name_id;
}
