// Stand-in for NGUI's TweenPosition: tweens its object's local position.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float p_factor, bool p_finished) { transform.localPosition = from * (1f - p_factor) + to * p_factor; }
}
