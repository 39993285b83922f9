/*
 * Declares a MonoBehaviour component that adds no members beyond what MonoBehaviour itself
 * provides.
 */
using UnityEngine;

public class ui_state_button : MonoBehaviour
{
}
