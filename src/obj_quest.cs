using UnityEngine;

/// <summary>
/// A quest being played.
/// </summary>
public class obj_quest : MonoBehaviour
{
	public bool _b_ctl_ui_load;
}
