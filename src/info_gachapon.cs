/// <summary>
/// One row of table_gachapon: a draw's description (string-table key).
/// </summary>
public class info_gachapon
{
	public int info_id;
	public int info_desc_id;
}
