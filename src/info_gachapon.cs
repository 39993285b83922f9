/// <summary>
/// One gachapon (prize draw) of table_gachapon: the package it draws from.
/// </summary>
public class info_gachapon
{
	public int info_id;
	public int info_package_id;
}
