/// <summary>
/// One drop of a gachapon package: its chance, its kind (avatar, item, consume item) and the group
/// of that kind it draws from.
/// </summary>
public class info_gachapon_package
{
	public int info_prob;
	public ZENVOVIA.e_package_drop info_drop_type;
	public int info_drop_group_id;
}
