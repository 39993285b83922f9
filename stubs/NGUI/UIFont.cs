// Stand-in for NGUI's UIFont: the bitmap font component of a font prefab. Glyphs are art, so it
// holds nothing here.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
