/*
 * Declares a Unity MonoBehaviour component that has no fields or methods of its own.
 */
using UnityEngine;

public class ui_sort_drop_menu : MonoBehaviour
{
}
