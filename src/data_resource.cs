/// <summary>
/// One row of table_resource: where a resource id is loaded from.
/// </summary>
public class data_resource
{
	public int _index;
	public string _bundle_name = string.Empty;
	public string _name = string.Empty;
}
