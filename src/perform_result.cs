/// <summary>
/// What the player has done toward a condition during a step: how many of the target (an npc
/// code) were killed or collected.
/// </summary>
public class perform_result
{
	public e_qt_condi _type;
	public int _code;
	public int _count;
}
