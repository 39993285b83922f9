public class qt_condi
{
	public int _code;	// the UI target's index
	public int _reward;	// the step's reward (a gacha id, a skill)
	public bool _start;	// its one-shot action has run
	public bool _complete;	// met: the step may advance
}
