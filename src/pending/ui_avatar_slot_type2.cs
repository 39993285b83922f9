// Declaration of the first-commit class in ui_avatar_slot_type2.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when ui_avatar_slot_type2.cs comes in.
public class ui_avatar_slot_type2 : UnityEngine.MonoBehaviour
{
}
