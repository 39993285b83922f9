/// <summary>
/// One gachapon (prize draw) of table_gachapon: the package it draws from and its description (string-table key).
/// </summary>
public class info_gachapon
{
	public int info_id;
	public int info_package_id;
	public int info_desc_id;
}
