/*
 * Fetches service settings and game-world server status over HTTP and keeps the parsed results on
 * one scene component, reached through a static accessor. A caller first uses load, which sends a
 * request to the URL chosen by m_e_access_server_type. The coroutine www_request sends the
 * request, passes the JSON reply to read, and then notifies web.singleton according to the
 * callback type. read_service_info rebuilds the game-world list and builds the status endpoint
 * that load_server_status later posts to. read_server_status and read_user_info only update worlds
 * already in that list, and set_selected_gsg and the recommend and latest getters read it
 * afterwards.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Text;
using System.Collections.Generic;

namespace FenteRio
{
    public class service_info : MonoBehaviour 

    {
        /// <summary>
        /// Selects which of the five inspector URLs get_serverinfo_url returns. An enum value not
        /// matched there yields an empty URL, and load then returns false without sending anything.
        /// </summary>
        public eServerURL m_e_access_server_type;
        public string m_serviceinfo_dev_url;
        public string m_serviceinfo_QA_Test_Server;
        public string m_serviceinfo_Japan_Test_Server;
        public string m_serviceinfo_Indonesia_Open_Server;
        public string m_serviceinfo_Indonesia_Test_Server;

        /// <summary>
        /// Set to true as soon as any reply arrives without a transport error, before parsing
        /// starts. No code in this class sets it back to false.
        /// </summary>
        public ObscuredBool _b_load_succeed = false;

        public st_bundle_version _st_bundle_version;

        public string                                   _name;
        public ObscuredInt                              _status;
        public ObscuredString                           _status_desc;
        public ObscuredString                           _patch_url;
        /// <summary>
        /// Copied from the bundle_ver section, and only when a reply carries that section.
        /// </summary>
        public ObscuredString                           _google_update_url = string.Empty;

        public ObscuredString                           _bundle_ver_min;
        public ObscuredString                           _bundle_ver_current;

        public ObscuredString                           _server_addr = string.Empty;
        public bool _has_protocol = true;
        public ObscuredString                           _protocol = "http://";
        /// <summary>
        /// Status endpoint: read_service_info appends /on_service_info_select to the received base,
        /// and load_server_status posts to the result.
        /// </summary>
        public ObscuredString                           _select_account_url;

        public List<st_gsg_info>    _st_gsg_info_list;
        /// <summary>
        /// _selected_gsg_code is written only by set_selected_gsg, and _latest_gsg_code only by
        /// read_user_info. _recommend_gsg_code starts at 1 and is overwritten by any world whose
        /// status is NEW and, when a tcu map arrives, by the tcu pass in read_server_status.
        /// </summary>
        ObscuredUInt                _selected_gsg_code = 0;
        ObscuredUInt                _latest_gsg_code = 0; // 가장 최신에 게임한 전투 서버
        ObscuredUInt                _recommend_gsg_code = 1; // 서버 전부 상태 값이 내려오면 최대한 다른 서버로 추천

        public List<ObscuredString>                     _terms_url_list;

        /// <summary>
        /// Notices are keyed by their type string. The map is cleared on every service-info read,
        /// so it holds only the latest reply.
        /// </summary>
        public Dictionary<string, List<st_notice>>      _type_st_notice_list_dic = new Dictionary<string, List<st_notice>>();

		/// <summary>
		/// Assigned in Awake, so it holds whichever instance ran Awake last and is null before any
		/// has run.
		/// </summary>
		private static service_info               m_singleton;

        public static service_info singleton
        {
            get
            {
                return m_singleton;
            }
        }

        void Awake()
        {
            m_singleton = this;

        }

        /// <summary>
        /// Maps the access type to its inspector field. For example, Indonesia_Test_Server returns
        /// m_serviceinfo_Indonesia_Test_Server, and a value not listed leaves res empty.
        /// </summary>
        string get_serverinfo_url()
        {
            UnityEngine.Debug.Log("get_serverinfo_url()");

            string res = string.Empty;

            switch( m_e_access_server_type )
            {
                case eServerURL.Develop_External:
                    res = m_serviceinfo_dev_url;
                break;
                case eServerURL.Japan_Test_Server:
                    res = m_serviceinfo_Japan_Test_Server;
                    break;
                case eServerURL.QA_Test_Server:
                    res = m_serviceinfo_QA_Test_Server;
                break;
                case eServerURL.Indonesia_Open_Server:
                    res = m_serviceinfo_Indonesia_Open_Server;
                    break;
                case eServerURL.Indonesia_Test_Server:
                    res = m_serviceinfo_Indonesia_Test_Server;
                    break;
            }

                return res;
        }

        /// <summary>
        /// Returns the endpoint built by read_service_info, so a server-status request depends on a
        /// service-info reply having been read first.
        /// </summary>
        string get_serverstatus_url()
        {
            return _select_account_url;
        }

        /// <summary>
        /// Starts the request coroutine and returns true once it is started. The reply is delivered
        /// later through the web.singleton callback, not through this return value, and an empty
        /// URL returns false with no request.
        /// </summary>
        bool load(string _url, string _callback_type, Dictionary<string, object> _arg_dic)
        {
            if (string.Empty == _url)
            {
                return false;
            }

            try
            {
                StartCoroutine(www_request(_callback_type, _url, _arg_dic));
            }

            catch (System.Exception)
            {
            }

            return true;
        }
        /// <summary>
        /// Requests service info from the URL selected by m_e_access_server_type.
        /// </summary>
        public bool load(Dictionary<string, object> _arg_dic)
        {
            if (null == _arg_dic)
            {
                // www_request only POSTs when the dictionary has entries, so this one-entry
                // placeholder turns the request into a POST instead of a GET.
                _arg_dic = new Dictionary<string, object>();
                _arg_dic.Add("a", "1"); // ios 에서 빈값을 post 하면 처리하지 못하는 것으로 추정.
            }
            return load(get_serverinfo_url(), "service_info", _arg_dic);
            
        }

        /// <summary>
        /// Posts the account id as acc_id to the status endpoint. A null or empty argument falls
        /// back to the device id, and a non-empty web.singleton._account_id overrides both, so the
        /// argument is used only when that one is empty.
        /// </summary>
        public bool load_server_status(string _account_id)
        {
            if (string.Empty == _account_id || string.IsNullOrEmpty(_account_id))
            {
                _account_id = util.get_device_id();
            }

            if (string.Empty != web.singleton._account_id && false == string.IsNullOrEmpty(web.singleton._account_id))
            {
                _account_id = web.singleton._account_id;
            }

            Dictionary<string, object> _arg_dic = new Dictionary<string, object>();
            _arg_dic.Add("acc_id", _account_id);
            return load(get_serverstatus_url(), "server_status", _arg_dic);
        }

		/// <summary>
		/// A second response's notices replace the earlier ones.
		/// </summary>
		private void read_service_info(Dictionary<string, object> _dic)
		{
			_name = json_dic_parse.parse_str ("name", _dic);
			_status = json_dic_parse.parse_int ("status", _dic);

			// _status_desc is set only for status 0 and 1, so any other status keeps the previous
			// description.
			switch ((int) _status){
			case 0:
				_status_desc = "서비스 CLOSE";
				break;
			case 1:
				_status_desc = "서비스 OPEN";
				break;
			}
			_patch_url = json_dic_parse.parse_str ("patch_url", _dic);
			// Bundle versions are replaced only when the reply has a non-empty bundle_ver object.
			// Otherwise the previous version object, min, current and store URL stay as they were.
			Dictionary<string, object> _bundle_ver_dic = json_dic_parse.parse_dic ("bundle_ver", _dic);
			if (null != _bundle_ver_dic && 0 < _bundle_ver_dic.Count)
			{
				_st_bundle_version = new st_bundle_version();
				_st_bundle_version.read (_bundle_ver_dic);
																
				_bundle_ver_min = _st_bundle_version._min;
				_bundle_ver_current = _st_bundle_version._current;

				_google_update_url = _st_bundle_version._google_url;
			}


			_type_st_notice_list_dic.Clear();
			List<object> _popup_list = json_dic_parse.parse_list ("popup_list", _dic);
			if (null != _popup_list && 0 < _popup_list.Count)
			{
				foreach(object _obj in _popup_list)
				{
					// Each popup_list element is expected to be a JSON object, since the cast
					// throws for any other element type.
					Dictionary<string, object> _popup_dic = (Dictionary<string, object>)_obj;
					st_notice _st_notice = new st_notice();
					_st_notice.read (_popup_dic);

					List<st_notice> _result_list;
					// Notices are grouped by type in reply order. For example, two CHK popups and
					// one of another type give two keys, the CHK list holds both, and _st_check
					// later returns the first.
					if( false == _type_st_notice_list_dic.TryGetValue(_st_notice._type, out _result_list))
					{
						_result_list = new List<st_notice>();
						_type_st_notice_list_dic.Add(_st_notice._type, _result_list);
					}

					_result_list.Add(_st_notice);
				}
			}


            _server_addr = json_dic_parse.parse_str("server_addr", _dic);
            if( string.Empty != _server_addr )
            {   
                string tmp_server_addr = _server_addr;
                if( tmp_server_addr.Contains( "http://" ) )
                {
                    _has_protocol = true;
                    _protocol = "http://";
                }

                else if( tmp_server_addr.Contains( "https://") )
                {
                    _has_protocol = true;
                    _protocol = "https://";
                }

                else
                {
                    _has_protocol = false;
                }
            }

            else
            {
                _has_protocol = true;
            }

            _select_account_url = json_dic_parse.parse_str("select_account_url", _dic);
            // The suffix is appended to the freshly parsed value, so repeated replies never stack
            // it, and an empty base stays empty.
            if (_select_account_url != string.Empty)
            {
                _select_account_url += "/on_service_info_select";
            }

            // When gsg_list is present, the world list is rebuilt from new objects, which drops
            // the ccu, tcu and user info stored by earlier status replies. When it is absent, the
            // old list stays.
            List<object> _gsg_list = json_dic_parse.parse_list("gsg_list", _dic);
            if (null != _gsg_list && 0 < _gsg_list.Count)
            {
                _st_gsg_info_list = new List<st_gsg_info>();
                foreach (object _obj in _gsg_list)
                {
                    Dictionary<string, object> _gsg_dic = (Dictionary<string, object>)_obj;
                    st_gsg_info _st_gsg_info = new st_gsg_info();
                    _st_gsg_info._code = json_dic_parse.parse_uint("code", _gsg_dic);
                    _st_gsg_info._url = json_dic_parse.parse_str("url", _gsg_dic);
                    _st_gsg_info._name = json_dic_parse.parse_str("name", _gsg_dic);
                    _st_gsg_info._status = json_dic_parse.parse_str("status", _gsg_dic);

                    // A world with status NEW becomes the recommendation; if several are NEW, the
                    // last one in the list wins.
                    if ("NEW" == _st_gsg_info._status)
                    {
                        _recommend_gsg_code = _st_gsg_info._code;
                    }

                    _st_gsg_info_list.Add(_st_gsg_info);
                }
            }

            // Replaced only when a non-empty terms_url_list arrives, with each element stored as
            // its string form.
            List<object> _term_url_list = json_dic_parse.parse_list("terms_url_list", _dic);
            if (null != _term_url_list && 0 < _term_url_list.Count)
            {
                _terms_url_list = new List<ObscuredString>();
                foreach (object _obj in _term_url_list)
                {
                    _terms_url_list.Add(_obj.ToString());
                }

            }
		}

        // target signiture info->server_status
        void read_server_status(Dictionary<string, object> _dic)
        {
            // Map keys are world codes written as decimal strings, and uint.Parse throws on any
            // non-numeric key. Codes missing from _st_gsg_info_list are skipped, so the list must
            // already exist from a service-info reply.
            Dictionary<string, object> _status_list_dic = json_dic_parse.parse_dic("status", _dic);
            if (null != _status_list_dic && 0 < _status_list_dic.Count)
            {

                foreach (KeyValuePair<string, object> entry in _status_list_dic)
                {
                    uint _gsg_code = 0;
                    _gsg_code = uint.Parse(entry.Key);
                    st_gsg_info _st_gsg_info = get_st_gsg_info(_gsg_code);
                    if (null == _st_gsg_info)
                    {
                        // 서버주소 정보에는 없는데 레디스에는 있는 경우나 당시 state 의  url 에 없는 경우
                        _gsg_code = 0;
                        continue;
                    }

                    string _status = entry.Value.ToString();
                    // Replaces the entry's status, whose default is FULL; a NEW status makes that
                    // code the recommendation again.
                    _st_gsg_info._status = _status;

                    if ("NEW" == _status)
                    {
                        _recommend_gsg_code = _gsg_code;
                    }



                }
            }

            // Concurrent-user counts use the same code keys, and each value is parsed as an
            // unsigned integer.
            Dictionary<string, object> _ccu_list_dic = json_dic_parse.parse_dic("ccu", _dic);
            if (null != _ccu_list_dic && 0 < _ccu_list_dic.Count)
            {

                foreach (KeyValuePair<string, object> entry in _ccu_list_dic)
                {
                    uint _gsg_code = 0;
                    _gsg_code = uint.Parse(entry.Key);
                    st_gsg_info _st_gsg_info = get_st_gsg_info(_gsg_code);

                    if (null == _st_gsg_info)
                    {
                        // 서버주소 정보에는 없는데 레디스에는 있는 경우
                        continue;
                    }

                    _st_gsg_info._ccu = uint.Parse(entry.Value.ToString());

                    
                }
            }

			// When a tcu map is present, its result is assigned after the status loop and so
			// replaces any recommendation made from NEW statuses. If none of its codes are known,
			// the recommendation becomes 0, which get_recommend_st_gsg_info later turns into 1.
			Dictionary<string, object> _tcu_list_dic = json_dic_parse.parse_dic("tcu", _dic);
			if (null != _tcu_list_dic && 0 < _tcu_list_dic.Count)
			{
                uint _tcu_max_gsg_code = 0;
                uint _tcu_max = uint.MaxValue;

				foreach (KeyValuePair<string, object> entry in _tcu_list_dic)
				{
                    uint _gsg_code = uint.Parse(entry.Key);

					st_gsg_info _st_gsg_info = get_st_gsg_info(_gsg_code);
                    
                    if (null == _st_gsg_info)
                    {
                        // 서버주소 정보에는 없는데 레디스에는 있는 경우
                        continue;
                    }

                    _st_gsg_info._tcu = uint.Parse(entry.Value.ToString());

                    if (_tcu_max_gsg_code == 0 || ( _tcu_max < _st_gsg_info._tcu ))
                    {
                        _tcu_max_gsg_code = _gsg_code;
                        _tcu_max = _st_gsg_info._tcu;
                    }
				}

                // tcu 가 높은 게임월드를 추천해 준다.
                _recommend_gsg_code = _tcu_max_gsg_code;
			}
        }

        /// <summary>
        /// Attaches a player record to each known world in the list and records the world with the
        /// latest _last_time. For example, entries for worlds 1 and 2 with times 100 and 200 make
        /// world 2 the latest. If no entry matches a known world, the latest code becomes 0.
        /// </summary>
        void read_user_info(List<object> _user_list)
        {
            uint _user_gsg_code = 0;
            user_info _user_info = null;
            foreach (object _obj in _user_list)
            {
                Dictionary<string, object> _user_dict = (Dictionary<string, object>)_obj;
                // 유저가 마지막 접속 한 곳 알아 낼것
                uint _gsgc = json_dic_parse.parse_uint("gsgc", _user_dict);
                st_gsg_info _st_gsg_info = get_st_gsg_info(_gsgc);
                if (null == _st_gsg_info)
                {
                    continue;
                }

                _st_gsg_info._user_info = new user_info();
                _st_gsg_info._user_info._st_player = new st_player();
                _st_gsg_info._user_info._st_player.read(_user_dict);

                // The first matching entry always passes the null check. Later entries replace it
                // only with a strictly newer time, so a tie keeps the earlier world.
                if (null == _user_info || _user_info._st_player._last_time < _st_gsg_info._user_info._st_player._last_time )
                {
                    _user_gsg_code = _gsgc;
                    _user_info = _st_gsg_info._user_info;
                }
            }

            _latest_gsg_code = _user_gsg_code;

        }

        /// <summary>
        /// A reply comes in one of two shapes. A bare service-info object is recognised by a
        /// top-level name key and read alone. A wrapper carries optional service_info,
        /// server_status and players sections.
        /// </summary>
        void read(Dictionary<string, object> _dic)
        {
            // 서비스 정보
            if (_dic.ContainsKey("name"))
            {
                read_service_info(_dic);
                return;
            }

            // service_info is read before server_status and players because both look up worlds in
            // the list it rebuilds. Reading it last would discard their ccu, tcu and user info.
            Dictionary<string, object> _service_info = json_dic_parse.parse_dic("service_info", _dic);
            if (null != _service_info && 0 < _service_info.Count)
            {
                read_service_info(_service_info);
            }

            // 레디스
            Dictionary<string, object> _server_status = json_dic_parse.parse_dic("server_status", _dic);
            if (null != _server_status && 0 < _server_status.Count)
            {
                read_server_status(_server_status);
            }


            // tcu에 의해  데이터의 최신 값이 존재 하지 않는 경우가 발생 할수 있기 떄문에
            List<object> _players = json_dic_parse.parse_list("players", _dic);
            if (null != _players && 0 < _players.Count)
            {
                read_user_info(_players);
            }
        }

        /// <summary>
        /// Sends the arguments as a UTF-8 JSON body by POST, or uses GET when there are none. It
        /// waits for the transfer to finish, then parses the reply and dispatches the callback.
        /// </summary>
        IEnumerator www_request(string _callback_type, string _url, Dictionary<string, object> _arg_dic)
        {
            WWW www = null;

            if (null != _arg_dic && 0 < _arg_dic.Count)
            {
                string _post_str = MiniJSON.Json.Serialize (_arg_dic);
                byte[] _post_data = new System.Text.UTF8Encoding().GetBytes(_post_str);

				www = new WWW (_url, _post_data);

            } else {

				www = new WWW(_url);
			}

			yield return www;

            // On a transport error nothing is parsed, but the callback below still runs, so
            // handlers receive this object with its previous data left in place.
            if (www.error != null)
			{
                // 접속실패
            }
            else
            {
                // 데이터가 다 받아지면 
                _b_load_succeed = true;

                // The reply must be a JSON object at the top level for this cast to succeed.
                Dictionary <string, object> _dic = (Dictionary<string, object>)MiniJSON.Json.Deserialize_custom(www.text);

                read(_dic);
			}

            // The callback type picks which web.singleton handler receives this object; any other
            // type gets no callback.
            switch (_callback_type)
            {
                case "service_info":
                    web.singleton.on_service_status(this);
                    break;
                case "server_status":
                    web.singleton.on_server_status(this);
                    break;
                default:
                    break;
            }

            yield return 0;
        }

        // 타입별 알림 정보 접근
        public List<st_notice> get_notice_list(string _type)
        {
            List<st_notice> _result;
            // Returns the stored list itself, or null when the last service-info reply had no
            // notice of that type.
            if (false == _type_st_notice_list_dic.TryGetValue(_type, out _result))
            {
                return null;
            }

            return _result;
        }

        // 점검 정보 얻기
        public st_notice _st_check
        {
            get
            {
                // Reads from service_info.singleton rather than from this instance. It takes the
                // first CHK notice in reply order, or null when there is none.
                List<st_notice> _list = singleton.get_notice_list("CHK");
                if (null == _list || _list.Count <= 0)
                {
                    return null;
                }

                return _list[0];
            }
        }

        #region st_bundle - 번들 버전
        /// <summary>
        /// Holds the bundle_ver section; read_service_info copies its values into the outer
        /// _bundle_ver_min, _bundle_ver_current and _google_update_url.
        /// </summary>
        public class st_bundle_version
        {
            // 접속 가능한 번들 버전
            public ObscuredString _min;
            // 현재 번들 버전
            public ObscuredString _current;

            public ObscuredString _google_url; // 구글 스토어 주소

            public st_bundle_version()
            {

            }

            public void read(Dictionary<string, object> _dic)
            {
                _min = json_dic_parse.parse_str("min", _dic);
                _current = json_dic_parse.parse_str("cur", _dic);

                _google_url = json_dic_parse.parse_str("google_url", _dic);
            }
        }
        #endregion

        #region st_notice - 각종 알림 정보
        // 알림 : 공지, 점검....
        public class st_notice
        {
            // 알림 타입
            public ObscuredString _type;

            // 노출시간 - 시작
            public ObscuredLong _start_unxs;

            // 노출시간 - 끝
            public ObscuredLong _end_unxs;

            // 타이틀
            public ObscuredString _title;

            // 내용
            public ObscuredString _msg;

            // 링크
            public ObscuredString _url;

            public st_notice()
            {
            }

            // 서버로부터 값을 읽기
            public void read(Dictionary<string, object> _dic)
            {
                _type = json_dic_parse.parse_str("type", _dic);
                // Start and end are Unix seconds, compared against the current UTC time by
                // is_in_time.
                _start_unxs = json_dic_parse.parse_int64("start_unxs", _dic);
                _end_unxs = json_dic_parse.parse_int64("end_unxs", _dic);
                _title = json_dic_parse.parse_str ("title", _dic);
                _msg = json_dic_parse.parse_str("msg", _dic);
                _url = json_dic_parse.parse_str("url", _dic);
            }

            // 알림시간인가 ?
            public bool is_in_time()
            {
                long _now_unxt = System.DateTime.UtcNow.ToUnixTimestamp();
                // Both bounds are inclusive: with start 100 and end 200, the notice is in time for
                // current seconds 100 through 200.
                if (_now_unxt < _start_unxs)
                {
                    return false;
                }

                if (_end_unxs < _now_unxt)
                {
                    return false;
                }

                return true;
            }
        }
        #endregion

        #region st_gsg_info - 서버정보
        /// <summary>
        /// _status starts as FULL and is replaced from replies. _ccu, _tcu and _user_info are
        /// filled only by read_server_status and read_user_info.
        /// </summary>
        public class st_gsg_info
        {
            // 고유번호 gsg_ code
            public ObscuredUInt _code;

            // url
            public ObscuredString _url;

            // 이름
            public string _name;

            // ccu
            public uint _ccu;

            // tcu
            public uint _tcu;

            // 서버 상태
            public string _status = "FULL";

            // 서버 선택창에서 표시할 유저 정보
            public user_info _user_info;
        }
        #endregion

        #region 현재서버 조회
        public uint get_current_server_code()
        {
            // Returns 0 until set_selected_gsg has been called.
            return _selected_gsg_code;
        }
        #endregion

        /// <summary>
        /// Stores the code even when it is not in the list. Only a known world with a non-empty URL
        /// replaces _server_addr and its scheme flags, using the same substring check as
        /// read_service_info. A known world with an empty URL sets the flag true and keeps the
        /// previous address.
        /// </summary>
        public void set_selected_gsg( uint _gsg_code )
        {
            _selected_gsg_code = _gsg_code;

            st_gsg_info _st_gsg_info = get_st_gsg_info(_gsg_code);

            if (null == _st_gsg_info)
            {
                return;
            }

            if (string.Empty != _st_gsg_info._url)
            {
                string tmp_url = _st_gsg_info._url;
                if (tmp_url.Contains("http://"))
                {
                    _has_protocol = true;
                    _protocol = "http://";
                }

                else if (tmp_url.Contains("https://"))
                {
                    _has_protocol = true;
                    _protocol = "https://";
                }
                else
                {
                    _has_protocol = false;
                }

                _server_addr = _st_gsg_info._url;
            }

            else
            {
                _has_protocol = true;
            }
        }
        public st_gsg_info get_st_gsg_info( uint _gsg_code )
        {

            // Linear search that returns the first world with the code, or null. It needs the list
            // built by a service-info reply.
            st_gsg_info _result = _st_gsg_info_list.Find(delegate (service_info.st_gsg_info _st_gsg_info) {
                return ( _st_gsg_info._code == _gsg_code );
            });

            return _result;
            
        }

        public st_gsg_info get_latest_st_gsg_info()
        {
            return get_st_gsg_info(_latest_gsg_code);
        }

        public st_gsg_info get_recommend_st_gsg_info()
        {
            // Code 0, which the tcu pass or no data can leave, falls back to world 1.
            if( 0 == _recommend_gsg_code )
            {
                _recommend_gsg_code = 1;
            }

            return get_st_gsg_info(_recommend_gsg_code);
        }
    }
}
