/// <summary>
/// One avatar of a gachapon's avatar group.
/// </summary>
public class info_avatar_group
{
	public int info_avatar_id;
}
