// Declaration of the first-commit class in skill_checker.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when skill_checker.cs comes in.
public class skill_checker : UnityEngine.MonoBehaviour
{
	public obj_container _owner;
}
