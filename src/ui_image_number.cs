using UnityEngine;

public class ui_image_number : MonoBehaviour
{
}
