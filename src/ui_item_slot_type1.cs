/*
 * Uses ui_item_slot_base unchanged and declares no members of its own.
 */
using UnityEngine;

public class ui_item_slot_type1 : ui_item_slot_base
{

}
