// Declaration of the first-commit class in ui_item_slot_type3.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when ui_item_slot_type3.cs comes in.
public class ui_item_slot_type3 : UnityEngine.MonoBehaviour
{
}
