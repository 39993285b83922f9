using System;
using System.Collections.Generic;
using UnityEngine;
using WebSocketSharp;

namespace FenteRio
{
	/// <summary>
	/// web's state and plumbing: the waiting callers by pid, packet and transport errors, the
	/// input pause while a request is out, and the sockets' callbacks, which only queue a
	/// ws_result for process() on the main thread.
	/// </summary>
	public partial class web
	{
		/// <summary>
		/// A caller's answer: [0] is true for a reply and false for an error, then the reply's data.
		/// </summary>
		public delegate void on_req__callback(object[] p_parameters);

		public static web singleton;
		public TrackedBundleVersion _player_setting_identification;
		public eServerURL m_server_url = eServerURL.Develop_External;
		public eServerURL m_server_url2 = eServerURL.Develop_External;
		public eServerURL m_server_url_default = eServerURL.Develop_External;
		private eServerURL m_selected_server_url = eServerURL.None;

		private db_basis_info __db_basis_info;
		private user_info __user_info;
		private web_packet_tran m_web_packet_tran;
		private ws_packet_tran m_ws_packet_tran;
		private ws_packet_tran m_dcs_ws_packet_tran;
		private Queue<packet> m_web_resp_queue;
		private Queue<ws_result> m_ws_result_queue;
		private timer_mng m_timer_mng;
		private schedule.event_scheduler m_event_scheduler;
		private dev_cmd_packet_converter m_dev_cmd_packet_converter;

		private string _token = string.Empty;
		private e_login_result _e_login_result = e_login_result.e_none;
		private st_cs_access_info _current_st_cs_access_info;
		private WebSocket _web_socket;
		private WebSocket _web_socket_dcs;
		private string _dcs_url;
		private Dictionary<string, on_req__callback> m_callback_dic = new Dictionary<string, on_req__callback>();
		private HashSet<string> m_pause_pid_set = new HashSet<string>();

		// The chat channel joined (empty when none) and its lines, oldest first.
		public string _chat_channel = string.Empty;
		public List<ws_packet> _lst_chat = new List<ws_packet>();

		/// <summary>
		/// The account id: the sign-in's, then the one login confirms. It is the user info's id, so
		/// the request gate and service_info read the same one.
		/// </summary>
		public string _account_id
		{
			get { return __user_info._aid; }
			set { __user_info._aid = value; }
		}

		/// <summary>
		/// Sends a request whose answer goes to p_callback. A repeat of a pid still in flight is
		/// dropped by request() and keeps the first caller's callback.
		/// </summary>
		private void request(packet p_packet, on_req__callback p_callback)
		{
			if (!m_web_packet_tran.is_blocked(p_packet._pid))
			{
				m_callback_dic[p_packet._pid] = p_callback;
			}
			request(p_packet);
		}

		private void answer(string p_pid, params object[] p_parameters)
		{
			on_req__callback _callback;
			if (m_callback_dic.TryGetValue(p_pid, out _callback))
			{
				m_callback_dic.Remove(p_pid);
				if (null != _callback)
				{
					_callback(p_parameters);
				}
			}
		}

		/// <summary>
		/// A reply's changes to the player's state, then its caller gets true and the reply; a level
		/// it raised shows the level-up popup.
		/// </summary>
		private void apply_rep(string p_pid, packet_response p_response)
		{
			apply_rep(p_pid, p_response, true, p_response);
		}

		private void apply_rep(string p_pid, packet_response p_response, params object[] p_parameters)
		{
			util_user_data.user_data _before = new util_user_data.user_data();
			util_user_data.get_current_user_data(ref _before);
			__user_info.update(p_response._user, m_event_scheduler);
			answer(p_pid, p_parameters);
			util_user_data.user_data _after = new util_user_data.user_data();
			util_user_data.get_current_user_data(ref _after);
			// A reply that raises the player's level (not the first state, which has none) shows it.
			if (0 < _before._level && _before._level < _after._level)
			{
				mgr_gui.singleton.request_user_levelup(_before, _after);
			}
		}

		/// <summary>
		/// The caller gets false and the error; an expired session asks to log in again, any other
		/// error is shown.
		/// </summary>
		private void on_packet_error(packet p_packet, st_error p_error)
		{
			Debug.Log("packet error : " + p_packet._pid + " : " + p_error._code + " : " + p_error._msg);
			answer(p_packet._pid, false, p_error);
			if ("session_expired" == p_error._code)
			{
				mgr_gui.singleton.session_expired_than_relogin_application();
				return;
			}
			mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, p_error._msg, e_ui_msg._e_ok, null, null, null);
		}

		private void on_web_error(string p_pid, string p_msg)
		{
			answer(p_pid, false, null);
			mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, p_msg, e_ui_msg._e_ok, null, null, null);
		}

		/// <summary>
		/// Input is locked while any request is out.
		/// </summary>
		private void on_web_pause(string p_pid, bool p_b_pause)
		{
			if (p_b_pause)
			{
				m_pause_pid_set.Add(p_pid);
			}
			else
			{
				m_pause_pid_set.Remove(p_pid);
			}
			if (null != mgr_input.singleton)
			{
				mgr_input.singleton.set_lock_control(0 < m_pause_pid_set.Count);
			}
		}

		public void on_service_status(service_info p_service_info)
		{
			mgr_gui.singleton._b_service_status_from_server = true;
		}

		public void on_server_status(service_info p_service_info)
		{
			if (null != mgr_gui.singleton._pl_enter_game)
			{
				mgr_gui.singleton._pl_enter_game.on_server_status();
			}
		}

		public void dcs_disconnect()
		{
			if (null == _web_socket_dcs)
			{
				return;
			}
			_web_socket_dcs.OnOpen -= new EventHandler(on_dcs_connect);
			_web_socket_dcs.OnMessage -= new EventHandler<MessageEventArgs>(on_dcs_message);
			_web_socket_dcs.OnError -= new EventHandler<ErrorEventArgs>(on_dcs_error);
			_web_socket_dcs.OnClose -= new EventHandler<CloseEventArgs>(on_dcs_close);
			_web_socket_dcs.OnClose += new EventHandler<CloseEventArgs>(on_dcs_active_close);
			_web_socket_dcs.Close();
			_web_socket_dcs = null;
		}

		#region web socket callback
		private void queue_ws_result(string p_result, MessageEventArgs p_message, ErrorEventArgs p_e)
		{
			ws_result _ws_result = new ws_result();
			_ws_result._result = p_result;
			_ws_result._e = p_e;
			if (null != p_message)
			{
				ws_packet _ws_packet = new ws_packet();
				if (_ws_packet.read(p_message.Data))
				{
					_ws_result._ws_packet = _ws_packet;
				}
			}
			lock (m_ws_result_queue)
			{
				m_ws_result_queue.Enqueue(_ws_result);
			}
		}

		private void on_message(object sender, MessageEventArgs e)
		{
			queue_ws_result("on_message", e, null);
		}

		private void on_error(object sender, ErrorEventArgs e)
		{
			queue_ws_result("on_error", null, e);
		}

		private void on_close(object sender, CloseEventArgs e)
		{
			queue_ws_result("on_close", null, null);
		}

		private void on_active_close(object sender, CloseEventArgs e)
		{
			queue_ws_result("on_active_close", null, null);
		}

		private void on_dcs_connect(object sender, EventArgs e)
		{
			queue_ws_result("on_dcs_connect", null, null);
		}

		private void on_dcs_message(object sender, MessageEventArgs e)
		{
			queue_ws_result("on_dcs_message", e, null);
		}

		private void on_dcs_error(object sender, ErrorEventArgs e)
		{
			queue_ws_result("on_dcs_error", null, e);
		}

		private void on_dcs_close(object sender, CloseEventArgs e)
		{
			queue_ws_result("on_dcs_close", null, null);
		}

		private void on_dcs_active_close(object sender, CloseEventArgs e)
		{
			queue_ws_result("on_dcs_active_close", null, null);
		}
		#endregion

		#region chat and dungeon server
		private void on_chat_server_connected(st_cs_access_info p_st_cs_access_info)
		{
			_chat_channel = p_st_cs_access_info._name;
			Debug.Log("chat server connected : channel " + _chat_channel);
		}

		private void on_chat_server_packet(ws_packet p_ws_packet)
		{
			if (ws_packet.PID.NORMAL_CHAT == p_ws_packet._pid)
			{
				_lst_chat.Add(p_ws_packet);
			}
		}

		private void on_chat_server_error(string p_msg)
		{
			log_reporter.ReportError("chat server error : " + p_msg);
		}

		private void on_chat_server_disconnected(bool p_b_active, st_cs_access_info p_st_cs_access_info)
		{
			_chat_channel = string.Empty;
			Debug.Log("chat server disconnected" + (p_b_active ? " by the client" : string.Empty));
		}

		private void on_dungeon_server_connected(string p_url)
		{
			Debug.Log("dungeon server connected : " + p_url);
		}

		private void on_dungeon_server_packet(ws_packet p_ws_packet)
		{
			Debug.Log("dungeon server : " + p_ws_packet._pid + " : " + p_ws_packet._data);
		}

		private void on_dungeon_server_error(string p_msg)
		{
			log_reporter.ReportError("dungeon server error : " + p_msg);
		}

		private void on_dungeon_server_disconnected(bool p_b_active, string p_url)
		{
			Debug.Log("dungeon server disconnected" + (p_b_active ? " by the client" : " : " + p_url));
		}
		#endregion
	}
}
