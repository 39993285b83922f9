using System.Collections.Generic;

/// <summary>
/// One enemy of table_enemy: the avatar it is and its kind (normal, boss).
/// </summary>
public class info_enemy
{
	public int info_id;
	public int info_avatar_id;
	public ZENVOVIA.e_enemy_type info_enemy_type;
	public int info_level;
	public int info_base_skill;
	public int info_sub_base_skill;
	public int info_leader_skill;
	public int info_active_skill;
	public int info_assistant_skill;
	public int info_passive1_skill;
	public int info_passive2_skill;
	public int info_subelement_skill;
	public int info_extra1_skill;
	public int info_weapon;
	public int info_socket_1;
	public int info_socket_2;
	public int info_socket_3;
	public int info_exp;
	public int base_skill_ani_change;
	public List<int> _lst_skill = new List<int>();
}
