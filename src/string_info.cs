/// <summary>
/// One row of table_string: a text by number and by key name.
/// </summary>
public class string_info
{
	public int _index;
	public string _keyname = string.Empty;
	public string _str = string.Empty;
}
