// Stand-in for NGUI's UIRect: the common base of widgets and panels, here only the alpha that
// TweenAlpha sets.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}
