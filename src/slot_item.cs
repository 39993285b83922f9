/// <summary>
/// A slot's cooldown: _t_process counts the time since it restarted; usable once it has finished.
/// </summary>
public class slot_item
{
	public float _t_process;
	public bool _b_finish_cool = true;

	public virtual bool is_enable()
	{
		return _b_finish_cool;
	}

	public virtual float get_cool_rate()
	{
		return _b_finish_cool ? 1.0f : 0.0f;
	}

	public void restart_cool()
	{
		_t_process = 0.0f;
		_b_finish_cool = false;
	}

	public void reset()
	{
		_t_process = 0.0f;
		_b_finish_cool = true;
	}
}
