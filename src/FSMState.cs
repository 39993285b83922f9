/// <summary>
/// A state of a character's state machine (obj_container's AI): its id, the hooks run on
/// entering, each frame and on leaving, and whether it lets the machine go on to another state.
/// </summary>
public abstract class FSMState
{
	protected StateID stateID;
	protected obj_container _owner;

	public StateID ID { get { return stateID; } }

	public void set_owner(obj_container p_owner)
	{
		_owner = p_owner;
	}

	/// <summary>
	/// A state acts only while it has a living owner.
	/// </summary>
	public bool is_check_valid()
	{
		return null != _owner && !_owner.is_dead();
	}

	public virtual bool accept_next_state(StateID id)
	{
		return true;
	}

	public abstract void enter();
	public abstract void exit();
	public abstract void execute();
}
