/// <summary>
/// An avatar family: its name, description, up to five member avatars and its synergy skills.
/// </summary>
public class info_avatar_set
{
	public int info_id;
	public int info_name_id;
	public int info_desc_id;
	public int info_slot_1;
	public int info_slot_2;
	public int info_slot_3;
	public int info_slot_4;
	public int info_slot_5;
	public int[] info_skill = new int[0];
}
