/// <summary>
/// The team screen before a dungeon or a duel; "The battle" brings it. Until then only its kinds
/// are named.
/// </summary>
public class ui_panel_team_new : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_team_new"; }

	public enum e_panel_team_type
	{
		set_dungeon_team,
		set_pvp_offense_team,
		set_crusader_team,
		set_pvp_defense_team
	}
}
