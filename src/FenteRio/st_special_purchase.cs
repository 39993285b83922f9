/*
 * Tracks one special-price shop item for a user, including its purchase count, last purchase time
 * and linked info_shop. It also decides whether the special price can be used now. A purchase is
 * allowed once the cooldown after the last purchase has passed and the daily count is not used up,
 * and a change of day index since the last purchase clears that count limit.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FenteRio
{
    public class st_special_purchase
    {
        public info_shop _info_shop; // 일반 상점에 없는 정보가 있기 때문에 따로 관리
        public uint _info_id;
        public uint _cnt;
        public uint _latest_unxs;

        public st_special_purchase()
        {
            
        }

        public void read(Dictionary<string, object> _dic)
        {
            _info_id = json_dic_parse.parse_uint("info_id", _dic );
            _info_shop = web.singleton._db_basis_info._shop_basis_info.get_shop_info(_info_id);
            _cnt = json_dic_parse.parse_uint("cnt", _dic);
            _latest_unxs = json_dic_parse.parse_uint("latest", _dic);
        }

        // 구매 가능 시간 구하기
        public uint get_cool_end_unxs()
        {
            // Needs a linked _info_shop. For example, a last purchase at 1000 with a 600-second
            // delay gives 1600, and is_cool is true from server time 1600 on.
            return _latest_unxs + (uint)_info_shop.info_special_delay_sec; 
        }

        // 구매 가능 시간 이면 true 아니면 false
        public bool is_cool()
        {
            return (get_cool_end_unxs() <= util.server_unix_now_sec());
        }

        public bool is_purchase_cnt_limit(shop_basis_info _shop_basis_info)
        {
			// A new day index means earlier purchases no longer count toward the limit.
			if( is_changed_special_purchase_days(_shop_basis_info) == true )
			{
				return false;
			}

            if ( _info_shop.info_special_day_count <= _cnt)
            {
                return true;
            }

            return false;
        }

		public bool is_changed_special_purchase_days(shop_basis_info _shop_basis_info)
		{
			// Compares the day index of the last purchase with that of the current server time,
			// both measured from the shop's special-purchase start; any difference counts as a new
			// day.
			uint _cur_days = util.get_days_from_begin_unxs( (uint) _shop_basis_info._special_purchase_begin_unxs,
				(uint) _latest_unxs );

			uint _next_days = util.get_days_from_begin_unxs( (uint) _shop_basis_info._special_purchase_begin_unxs,
				(uint) util.server_unix_now_sec() ); // 이건 구매할 현재 시간.

			return ( _cur_days != _next_days );
		}

        public bool is_purchasable(shop_basis_info _shop_basis_info)
        {
            // Cooldown is checked before the count, so both conditions must hold for true.
            if (false == is_cool())
            {
                return false;
            }

            if (is_purchase_cnt_limit(_shop_basis_info))
            {
                return false;
            }
            
            return true;
        }


    }
    public class st_special_purchase_ui_info
    {
        public string _cost_type;
        public uint _cost;
        public uint _purchasable_left_count; // 구매가능한 남은 횟수
        public uint _purchase_limit_count; // 구매가능한 총 횟수
        /// <summary>
        /// MinValue means no next purchase time was computed.
        /// </summary>
        public System.DateTime _next_purchable_date = System.DateTime.MinValue;
    }
}
