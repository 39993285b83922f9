// Game server stand-in: the chat server, a WebSocket endpoint /access (WebSocketSharp's server).
// A client joins with its session token and a channel (?token=..&ch=..); each chat message it
// sends goes to every client of that channel, itself included, with the sender's nickname.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using WebSocketSharp;
using WebSocketSharp.Server;

public class chat_service : WebSocketBehavior
{
	static game_state s_game_state;

	string m_channel;
	string m_nick;

	/// <summary>
	/// Starts the chat server on a free port of 127.0.0.1 and returns the port.
	/// </summary>
	public static int start(game_state p_game_state)
	{
		s_game_state = p_game_state;
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		WebSocketServer server = new WebSocketServer("ws://127.0.0.1:" + port);
		server.AddWebSocketService<chat_service>("/access");
		server.Start();
		return port;
	}

	protected override void OnOpen()
	{
		game_state.st_account account = s_game_state.find_by_token(Context.QueryString["token"]);
		if (null == account)
		{
			Sessions.CloseSession(ID);
			return;
		}
		m_nick = account._nick;
		m_channel = Context.QueryString["ch"];
	}

	protected override void OnMessage(MessageEventArgs e)
	{
		Dictionary<string, object> msg = json.read(e.Data) as Dictionary<string, object>;
		if (null == msg)
		{
			return;
		}
		msg["nick"] = m_nick;
		string text = json.write(msg);
		foreach (IWebSocketSession session in Sessions.Sessions)
		{
			chat_service other = session as chat_service;
			if (null != other && other.m_channel == m_channel)
			{
				Sessions.SendTo(text, session.ID);
			}
		}
	}
}
