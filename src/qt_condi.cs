public class qt_condi
{
	public int _code;	// the UI target's index
	public int _reward;	// the step's reward (a gacha id, a skill)
}
