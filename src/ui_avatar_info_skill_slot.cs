/*
 * An empty MonoBehaviour, with no fields or methods of its own.
 */
using UnityEngine;

public class ui_avatar_info_skill_slot : MonoBehaviour
{
}
