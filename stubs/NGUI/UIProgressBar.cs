// Stand-in for NGUI's UIProgressBar: holds its value, kept between 0 and 1 (NGUI starts it full).
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	float m_value = 1f;

	public float value { get { return m_value; } set { m_value = Mathf.Clamp01(value); } }
}
