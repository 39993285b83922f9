// Stand-in for NGUI's UIDragScrollView: passes a drag on its object to the scroll view. The host
// has no drags, so it only stands on the object, enabled or not.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
}
