// Stand-in for NGUI's UIInput: holds the text typed into it (the host types it); `text` is NGUI's
// older name for value.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	string m_value = "";

	public string value { get { return m_value; } set { m_value = value ?? ""; } }
	public string text { get { return value; } set { this.value = value; } }
}
