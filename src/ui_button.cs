using UnityEngine;

public class ui_button : MonoBehaviour
{
}
