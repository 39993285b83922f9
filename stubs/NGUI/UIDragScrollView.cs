// Stand-in for NGUI's UIDragScrollView: it only stands on the object, enabled or not; UICamera
// passes a drag over a scroll view's clip region to that view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
}
