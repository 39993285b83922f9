/// <summary>
/// A dialog being played for a quest condition: its resource, and the condition its end completes.
/// </summary>
public class dgs_checker
{
	public int _res_idx;
	public qt_condi _condi;

	public void end()
	{
		if (null != _condi)
		{
			_condi._complete = true;
		}
	}
}
