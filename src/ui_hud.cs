/*
 * An empty MonoBehaviour, adding no fields or behaviour of its own.
 */
using UnityEngine;

public class ui_hud : MonoBehaviour
{
}
