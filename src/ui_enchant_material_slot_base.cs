using UnityEngine;

public class ui_enchant_material_slot_base : MonoBehaviour
{
}
