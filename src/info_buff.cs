/// <summary>
/// One buff of table_buff: its id and the table_buff_string row describing it.
/// </summary>
public class info_buff
{
	public int info_id;
	public int info_desc_id;
}
