using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat: opening it joins the channel the server gives, each of the channel's messages shows
/// as a line (sender and text) as it arrives, its input sends a line, closing it leaves.
/// </summary>
public class ui_panel_chatting : ui_panel_base
{
	public UIInput m_inp_chat;
	public GameObject pf_chat_line;

	private int m_shown;

	public override void start_panel()
	{
		FenteRio.web.singleton.send_chat_channel_guide_req(null);
		base.start_panel();
	}

	private void Update()
	{
		List<FenteRio.ws_packet> _lst_chat = FenteRio.web.singleton._lst_chat;
		for (; m_shown < _lst_chat.Count; ++m_shown)
		{
			GameObject _line = NGUITools.AddChild(gameObject, pf_chat_line);
			_line.GetComponent<UILabel>().text = _lst_chat[m_shown]._nick + ": " + _lst_chat[m_shown]._data;
		}
	}

	public void on_send()
	{
		FenteRio.web.singleton.send_normal_chat(m_inp_chat.value);
		m_inp_chat.value = string.Empty;
	}

	public void on_exit()
	{
		FenteRio.web.singleton.cs_disconnect();
		request_finish();
	}
}
