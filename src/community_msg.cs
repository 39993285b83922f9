using UnityEngine;

public class community_msg {

	public string _event;	//local        only for informing c++ -> unity

	public community_msg() {
	}

	/// <summary>
	/// The base class does nothing. Subclasses parse their own comma-separated layout.
	/// </summary>
	public virtual void apply_data(string p_data) {
	}
}
