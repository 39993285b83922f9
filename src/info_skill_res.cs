using UnityEngine;

/// <summary>
/// How a skill plays with one weapon: animations, area, start points, effects, sounds, hit
/// reaction and the trigger it fires (a table_resource id).
/// </summary>
public class info_skill_res
{
	public ZENVOVIA.e_weapon info_weapon;
	public int[] info_lst_ani = new int[0];
	public ZENVOVIA.e_area info_area;
	public float info_fov;
	public ZENVOVIA.e_skill_type info_skilltype;
	public ZENVOVIA.e_skill_start info_startpos;
	public ZENVOVIA.e_skill_force info_forcetype;
	public ZENVOVIA.e_skill_start info_start_effpos;
	public int info_aniuse;
	public float info_interval;
	public int info_start_eff;
	public int info_beaten_eff;
	public int info_beaten_player;
	public int info_beaten_enemy;
	public int info_expolsion_eff;
	public int info_start_sd;
	public int info_beaten_sd;
	public int info_effectattach;
	public int info_checker;
	public Color info_beatem_color = Color.white;
	public float info_beaten_time;
	public int info_posbeaten_use;
	public int info_trigger;
}
