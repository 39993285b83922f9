// Stand-in for NGUI's UIScrollBar: a slider showing a scroll view's position in its value.
public class UIScrollBar : UISlider
{
}
