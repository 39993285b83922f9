/*
 * Keeps end times keyed by mission index. read rebuilds the map from a parsed JSON dictionary,
 * update merges a later snapshot into it, and get_end_time looks up one index, returning null when
 * it is absent.
 */
namespace FenteRio
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    /// <summary>
    /// 玩了的_missions的結束時間
    /// </summary>
    public class st_pay_missions : IPacket
    {
        public Dictionary<uint, DateTime> _pays_mission_dic = new Dictionary<uint, DateTime>();
        public st_pay_missions()
        {
        }

        public void read(Dictionary<string, object> _dic)
        {
            // Replaces rather than merges, so indexes missing from _dic are dropped; a key that is
            // not a valid uint makes uint.Parse throw.
            _pays_mission_dic = new Dictionary<uint, DateTime>();
            foreach (var _k_v in _dic)
            {
                var _end_time = json_dic_parse.parse_date(_k_v.Key, _dic);
                _pays_mission_dic.Add(uint.Parse(_k_v.Key), _end_time);
            }

        }

        /// <summary>
        /// 更新資料
        /// </summary>
        public void update(st_pay_missions _update_st_pay_missions)
        {
            // Incoming times overwrite existing ones, and indexes only present here are kept.
            foreach (var _k_v in _update_st_pay_missions._pays_mission_dic)
            {
                if (_pays_mission_dic.ContainsKey(_k_v.Key))
                {
                    _pays_mission_dic[_k_v.Key] = _k_v.Value;
                }
                else
                {
                    _pays_mission_dic.Add(_k_v.Key, _k_v.Value);
                }
            }

        }

        public DateTime? get_end_time(uint _mission_index)
        {
            if (_pays_mission_dic.ContainsKey(_mission_index))
            {
                DateTime _time;
                _pays_mission_dic.TryGetValue(_mission_index, out _time);
                return _time;
            }
            return null;
        }

    }
}
