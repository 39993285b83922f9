// Stand-in for NGUI's UILabel: a widget holding its text (null is kept as "", as NGUI does).
public class UILabel : UIWidget
{
	string m_text = "";

	public string text { get { return m_text; } set { m_text = value ?? ""; } }
}
