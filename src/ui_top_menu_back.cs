/*
 * Declares a MonoBehaviour component that adds no members beyond what MonoBehaviour itself
 * provides.
 */
using UnityEngine;

public class ui_top_menu_back : MonoBehaviour
{
}
