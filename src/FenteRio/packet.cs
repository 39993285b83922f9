using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace FenteRio
{
	/// <summary>
	/// One request to the game server and its reply. The request's fields go out as a JSON object
	/// (with the account id and token); the reply is read back from JSON. A reply holding an "err"
	/// object carries that error instead of its data.
	/// </summary>
	public class packet
	{
		public string _pid;
		public string _arg = string.Empty;
		public DateTime _request_time;
		public DateTime _response_time;
		public st_mission_prog_info _st_mission_prog_info;
		st_error _st_error;

		public packet(string p_pid)
		{
			_pid = p_pid;
		}

		public long process_laps
		{
			get { return (long)(_response_time - _request_time).TotalMilliseconds; }
		}

		protected virtual object get_request()
		{
			return null;
		}

		protected virtual IPacket get_response()
		{
			return null;
		}

		public byte[] write()
		{
			Dictionary<string, object> _dic = new Dictionary<string, object>();
			_dic["acc_id"] = web.singleton._account_id;
			_dic["token"] = web.singleton.get_token();
			object _request = get_request();
			if (null != _request)
			{
				foreach (FieldInfo _f in _request.GetType().GetFields())
				{
					_dic[_f.Name.TrimStart('_')] = _f.GetValue(_request);
				}
			}
			return Encoding.UTF8.GetBytes(MiniJSON.Json.Serialize(_dic));
		}

		/// <summary>
		/// Only a JSON object is read; a leading byte-order mark is taken off the text.
		/// </summary>
		public bool is_readable(ref string r_text)
		{
			r_text = r_text.TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
			return r_text.StartsWith("{");
		}

		public void read(string p_text)
		{
			Dictionary<string, object> _dic = MiniJSON.Json.Deserialize_custom(p_text) as Dictionary<string, object>;
			Dictionary<string, object> _err_dic = json_dic_parse.parse_dic("err", _dic);
			if (null != _err_dic)
			{
				_st_error = new st_error();
				_st_error.read(_err_dic);
				return;
			}
			long _server_time = json_dic_parse.parse_int64("server_time", _dic);
			if (0 < _server_time)
			{
				util._server_time_gap = util.unix_sec_to_date((uint)_server_time) - DateTime.Now;
			}
			Dictionary<string, object> _mission_dic = json_dic_parse.parse_dic("mission_prog", _dic);
			if (null != _mission_dic)
			{
				_st_mission_prog_info = new st_mission_prog_info();
				_st_mission_prog_info.read(_mission_dic);
			}
			IPacket _response = get_response();
			if (null != _response)
			{
				_response.read(_dic);
			}
		}

		public st_error get_error()
		{
			return _st_error;
		}
	}
}
