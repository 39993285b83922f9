// Stand-in for NGUI's UIEventTrigger: keeps its onClick delegates and runs them on a click, with
// `current` naming the trigger while they run. NGUI delivers a click as the "OnClick" message, so
// OnClick is the entry the host calls. A disabled trigger ignores clicks.
using System.Collections.Generic;
using UnityEngine;

public class UIEventTrigger : MonoBehaviour
{
	public static UIEventTrigger current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	public void OnClick()
	{
		if (current != null || !enabled) return;
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}
