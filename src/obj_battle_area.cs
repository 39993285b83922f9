using UnityEngine;

/// <summary>
/// A scene's battle area: a scene camera aims at its centre.
/// </summary>
public class obj_battle_area : MonoBehaviour
{
	public Transform _tf_center;
}
