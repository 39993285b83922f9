/// <summary>
/// One item (or consume item) of a gachapon's item group.
/// </summary>
public class info_item_group
{
	public int info_item_id;
}
