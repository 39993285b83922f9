using UnityEngine;

/// <summary>
/// A camera point of a scene: the camera stands here and looks at _tf_target.
/// </summary>
public class pd_look_game_point : MonoBehaviour
{
	public Transform _tf_target;
	public float _time = 1.0f;	// a production run's time to reach this point
}
