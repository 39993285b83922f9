/// <summary>
/// A text row of a string table (a buff's description); {0}, {1} stand for the buff's values.
/// </summary>
public class data_dgs_string
{
	public int _id;
	public string _string = string.Empty;
}
