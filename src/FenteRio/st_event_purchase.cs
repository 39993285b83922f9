/*
 * Records how often a user bought one event shop item and when they last did. It links the item's
 * info_shop from the global shop basis data when read, and shop_info merges and relinks these
 * records.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FenteRio
{
    public class st_event_purchase
    {
        public info_shop _info_shop; // 일반 상점에 없는 정보가 있기 때문에 따로 관리
        public uint _info_id;
        public uint _cnt;
        public uint _latest_unxs;

        public st_event_purchase()
        {

        }

        public void read(Dictionary<string, object> _dic)
        {
            _info_id = json_dic_parse.parse_uint("info_id", _dic );
            _info_shop = web.singleton._db_basis_info._shop_basis_info.get_shop_info(_info_id);
            _cnt = json_dic_parse.parse_uint("cnt", _dic);
            _latest_unxs = json_dic_parse.parse_uint("latest", _dic);
        }

    }
}
