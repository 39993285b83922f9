// Stand-in for NGUI's UITexture: a widget that draws a texture; here only a widget.
public class UITexture : UIWidget
{
}
