/*
 * Uses ui_avatar_slot_base unchanged and declares no members of its own.
 */
using UnityEngine;

public class ui_avatar_slot_type1 : ui_avatar_slot_base
{

}
