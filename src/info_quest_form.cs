/// <summary>
/// A quest's form: the script of its steps.
/// </summary>
public class info_quest_form
{
	public int info_id;
}
