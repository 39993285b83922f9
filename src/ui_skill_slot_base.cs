using UnityEngine;

public class ui_skill_slot_base : MonoBehaviour
{
}
