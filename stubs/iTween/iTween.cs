// Stand-in for the iTween tweening library. The game only stops tweens (the camera's shake), so
// only Stop is here: each tween is an iTween component on its object, named by its type and
// method ("shake" + "Position"), and Stop(target, type) ends those whose name starts with type.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public string type = string.Empty;
	public string method = string.Empty;

	public static void Stop(GameObject p_target, string p_type)
	{
		foreach (iTween _tween in p_target.GetComponents<iTween>())
		{
			string _name = _tween.type + _tween.method;
			if (_name.StartsWith(p_type, System.StringComparison.OrdinalIgnoreCase)) Destroy(_tween);
		}
	}
}
