// Stand-in for the UniWebView plug-in's UniWebViewEdgeInsets: the web view's margins from the
// screen's edges, in points.
public class UniWebViewEdgeInsets
{
	public int top;
	public int left;
	public int bottom;
	public int right;

	public UniWebViewEdgeInsets(int p_top, int p_left, int p_bottom, int p_right)
	{
		top = p_top;
		left = p_left;
		bottom = p_bottom;
		right = p_right;
	}
}
