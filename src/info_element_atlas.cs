/// <summary>
/// An element's icon: the atlas (table_resource id) and the sprite in it.
/// </summary>
public class info_element_atlas
{
	public ZENVOVIA.e_elem info_element;
	public int info_atlas;
	public string info_icon = string.Empty;
}
