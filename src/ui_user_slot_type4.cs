/*
 * Declares a MonoBehaviour component that adds no members beyond what MonoBehaviour itself
 * provides.
 */
using UnityEngine;

public class ui_user_slot_type4 : MonoBehaviour
{
}
