// Stand-in for NGUI's UIAtlas: the sprite sheet a UISprite draws from. Its sprites are art, so it
// holds nothing here; sprites keep the atlas object and their sprite name.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
