/*
 * Keeps a user's special-purchase and event-purchase records and joins them with the shop basis
 * data to decide what the UI may offer. The two lists are supplied through set_list and merged
 * after each purchase. set_shop_basis_info relinks each record to its info_shop and, once the
 * global basis data has loaded, drops records whose item no longer exists. The query methods walk
 * the basis shop map, skip items whose special cost type is NONE, and drop items whose record says
 * they cannot be bought now. An item with no record yet is kept.
 */
using UnityEngine;
using System.Collections.Generic;

namespace FenteRio
{
    public class shop_info
    {
        shop_basis_info _shop_basis_info; // shop info 의 type data
        List<st_special_purchase> _st_special_purchase_list;
        List<st_event_purchase> _st_event_purchase_list;

        public shop_info()
        {

        }

        public void set_list(List<st_special_purchase> _st_special_purchase_list)
        {
            // Replaces the list reference. The update and lookup methods work on it directly, so
            // it must be set before they are called.
            this._st_special_purchase_list = _st_special_purchase_list;
        }

        public void set_list(List<st_event_purchase> _st_event_purchase_list)
        {
            this._st_event_purchase_list = _st_event_purchase_list;
        }

        /// <summary>
        /// Merges one record by _info_id. An unknown id is appended as given, while a known one
        /// takes only the new count and time and keeps its linked _info_shop.
        /// </summary>
        public void update_st_special_purchase(st_special_purchase _info)
        {
            // 구매 후 마다 갱신
            st_special_purchase _st_special_purchase = get_st_special_purchase(_info._info_id);
            if( null == _st_special_purchase )
            {
                _st_special_purchase_list.Add(_info);
                return;
            }

            _st_special_purchase._cnt = _info._cnt;
            _st_special_purchase._latest_unxs = _info._latest_unxs;
        }


        /// <summary>
        /// Same merge rule as update_st_special_purchase, applied to the event list.
        /// </summary>
        public void update_st_event_purchase(st_event_purchase _info)
        {
            // 구매 후 마다 갱신
            st_event_purchase _st_event_purchase = get_st_event_purchase(_info._info_id);
            if (null == _st_event_purchase)
            {
                _st_event_purchase_list.Add(_info);
                return;
            }

            _st_event_purchase._cnt = _info._cnt;
            _st_event_purchase._latest_unxs = _info._latest_unxs;
        }

        // server 로부터 정보 받은후 사용 
        public void set_shop_basis_info(shop_basis_info __shop_basis_info)
        {
            if (null == __shop_basis_info)
            {
                Debug.LogError( "shop_info.set_shop_basis_info() __shop_basis_info argument is null !!!" );
            }

            _shop_basis_info = __shop_basis_info;
            
            // Pruning runs only when the global shop basis data on web.singleton reports a
            // successful load; otherwise both lists keep their current records and links.
            if ((bool)web.singleton._db_basis_info._shop_basis_info._b_load_succeed)
            {
                // special purchase 제거시 null 만들기
                List<st_special_purchase> _result_list = new List<st_special_purchase>();
                if(null != _st_special_purchase_list)
                {
                    foreach (st_special_purchase _info in _st_special_purchase_list)
                    {
                        // Each record is relinked to the new basis data, and a record whose id the
                        // basis no longer has is left out. Both lists are then replaced by newly
                        // built lists.
                        _info._info_shop = _shop_basis_info.get_shop_info(_info._info_id);
                        if (null != _info._info_shop )
                        {
                            _result_list.Add(_info);
                        }
                    }
                }

                _st_special_purchase_list = _result_list;

                List<st_event_purchase> _result_list2 = new List<st_event_purchase>();
                if (null != _st_event_purchase_list)
                {
                    foreach (st_event_purchase _info in _st_event_purchase_list)
                    {
                        _info._info_shop = _shop_basis_info.get_shop_info(_info._info_id);
                        if (null != _info._info_shop)
                        {
                            _result_list2.Add(_info);
                        }
                    }
                }

                _st_event_purchase_list = _result_list2;
            }

        }

        // 특가 상품 조회
        public st_special_purchase get_st_special_purchase(uint _shop_info_id)
        {
            // Skips null entries and returns the first record with the id, or null when there is
            // none.
            st_special_purchase _result = _st_special_purchase_list.Find(delegate (FenteRio.st_special_purchase _info) {
                if (null == _info)
                {
                    return false;
                }
                return (_info._info_id == _shop_info_id);
            });
            return _result;
        }

        // 이벤트 상품 조회
        public st_event_purchase get_st_event_purchase(uint _shop_info_id)
        {
            st_event_purchase _result = _st_event_purchase_list.Find(delegate (FenteRio.st_event_purchase _info) {
                if (null == _info)
                {
                    return false;
                }
                return (_info._info_id == _shop_info_id);
            });
            return _result;
        }

        // UI에서 사용
        // 무료로 구매 가능한 뽑기 상품이 있으면 true
        public bool check_free_purchase_promote_type_ui()
        {
            // Walks the global gacha shop items and asks the global user's shop_info, which may
            // differ from this instance, for UI info. An item whose special price is currently
            // unavailable reports its regular cost type, so only a usable free price returns true.
            foreach (info_shop _info_shop in web.singleton._db_basis_info._shop_basis_info._dic_item_gacha_shop.Values)
            {
                st_special_purchase_ui_info _ui_info = web.singleton._user_info._shop_info.get_special_purchase_ui_info((uint)_info_shop.info_id);
                if (null != _ui_info && _ui_info._cost_type == "FREE")
                {
                    return true;
                }
            }

            return false;
        }

        // 유저 판매 상품 전체 조회
        public List<st_promote> get_special_purchase_promote_type()
        {
			// Returns null rather than an empty list when no item qualifies.
			List<st_promote> _result_promote_list = null;

            foreach (KeyValuePair<uint, info_shop> entry in _shop_basis_info._dic_info_shop)
            {

                info_shop _basis_info = entry.Value;
                string _cost_type = _basis_info.info_special_cost_type;
                if ("NONE" == _cost_type)
                {
                    continue;
                }

                Debug.Log ("get_special_purchase_promote_type() : " + _basis_info.info_id );

				st_special_purchase _result_info = get_st_special_purchase( _basis_info.info_id);
                if (null == _result_info)
                {
                    Debug.Log( _basis_info.info_id + " st_special_purchase info is null" );
                    // 구매 하면 생기는 경우도 있으므로 계속 진행.
                }

                // A missing record counts as purchasable, so an item the user has never bought
                // still appears.
                if( null != _result_info && false == _result_info.is_purchasable(_shop_basis_info) )
                {
                    // 구매 못 하는 상태라면 통과
                    continue;
                }

				if (null == _result_promote_list) {
					_result_promote_list = new List<st_promote> ();
				}
                // 카테고리 정보를 이용하여 설정
                st_promote _st_promote = _result_promote_list.Find (delegate (FenteRio.shop_info.st_promote _info) {
					return ( _info._info_category == _basis_info.info_category );
				});


				if( null == _st_promote ) {
					_st_promote = new st_promote();
					_st_promote._info_category = _basis_info.info_category;

					// 새 카테고리 추가
					_result_promote_list.Add( _st_promote );
				}




                // Other cost types still create the category entry but set neither flag.
                switch (_cost_type)
                {
                case "FREE":
                    {
                            _st_promote._b_free = true;

                            Debug.Log ("FREE : info_shop.info_id : " + _basis_info.info_id  );
                        }
                    break;
                    case "COIN":
                    case "CASH":
                    case "HONOR":
                        {
                            _st_promote._b_special_cost = true;

                            Debug.Log ("SPECIAL_COST : info_shop.info_id : " + _basis_info.info_id  );
                        }
                    break;
                }

            }

            return _result_promote_list;
        }

        // UI에서 사용
        // 특별구매 info_shop 리스트 반환
        public List<info_shop> get_special_purchase_info_shop_list()
        {
            // Uses the same filter as get_special_purchase_promote_type but returns the matching
            // info_shop objects in basis-map order, or null when none match.
            List<info_shop> _result_info_shop_list = null;

            foreach (KeyValuePair<uint, info_shop> entry in _shop_basis_info._dic_info_shop)
            {
                info_shop _basis_info = entry.Value;
                string _cost_type = _basis_info.info_special_cost_type;
                if ("NONE" == _cost_type)
                {
                    continue;
                }

                st_special_purchase _result_info = get_st_special_purchase((uint)_basis_info.info_id);
                if (null == _result_info)
                {
                    Debug.Log(_basis_info.info_id + " st_special_purchase info is null");
                    // 구매 하면 생기는 경우도 있으므로 계속 진행.
                }

                if (null != _result_info && false == _result_info.is_purchasable(_shop_basis_info))
                {
                    // 구매 못 하는 상태라면 통과
                    continue;
                }

                if (null == _result_info_shop_list)
                {
                    _result_info_shop_list = new List<info_shop>();
                }

                _result_info_shop_list.Add(_basis_info);
            }                

            return _result_info_shop_list;
        }

        // 특별구매 UI 정보 조회
        public st_special_purchase_ui_info get_special_purchase_ui_info( uint _shop_info_id )
        {

            // A record's own linked info_shop is preferred, and the basis data is consulted only
            // when no record exists.
            st_special_purchase _st_special_purchase = get_st_special_purchase(_shop_info_id);
            info_shop _info_shop = null;
            if( null != _st_special_purchase )
            {
                _info_shop = _st_special_purchase._info_shop;
            }
            else
            {
                _info_shop = _shop_basis_info.get_shop_info(_shop_info_id);
            }

            if (null == _info_shop)
            {
                // 잘못된 id 가 입력된 경우
                return null;
            }

            if ( "NONE" == _info_shop.info_special_cost_type )
            {
                // 특별 구매 아이템이 아님.
                return null;
            }

            // Without a record, the result is the special price with the full daily count and a
            // next date of DateTime.MinValue.
            st_special_purchase_ui_info _result = new st_special_purchase_ui_info();
            _result._cost_type = _info_shop.info_special_cost_type;
            _result._cost = _info_shop.info_special_cost;
            _result._purchase_limit_count = _info_shop.info_special_day_count;
            // 초기 예외 처리
            _result._purchasable_left_count = _info_shop.info_special_day_count;

            if( null != _st_special_purchase)
            {
                // 구매 조건이 아닌 경우 통합 처리
                if (false == _st_special_purchase.is_purchasable(_shop_basis_info))
                {
                    _result._cost_type = _info_shop.info_cost_type;
                    _result._cost = _info_shop.info_cost;
                }

                // 가능한 회수를 추정.
                _result._purchasable_left_count = (uint)_info_shop.info_special_day_count - _st_special_purchase._cnt;
                // 새로운 날이면 가능한 회수가 다르므로
                if (_st_special_purchase.is_changed_special_purchase_days(_shop_basis_info))
                {
                    _result._purchasable_left_count = _info_shop.info_special_day_count;
                }

                // 구매 가능 시간을 추정.
                if (24 * 60 < _st_special_purchase._info_shop.info_special_delay && _result._purchasable_left_count <= 0)
                {
                    _result._next_purchable_date = util.unix_sec_to_date(_st_special_purchase.get_cool_end_unxs());
                }
                else if (0 < _result._purchasable_left_count && false == _st_special_purchase.is_cool())
                {
                    // get_cool_end_unxs is the last purchase time plus the item's delay in
                    // seconds.
                    _result._next_purchable_date = util.unix_sec_to_date(_st_special_purchase.get_cool_end_unxs());
                }
            }

            return _result;

        }





        #region st_promote : 구매 타입( 카테고리별 )
        /// <summary>
        /// Summarises one category: whether it has any FREE item and any COIN, CASH or HONOR
        /// special-cost item.
        /// </summary>
        public class st_promote
        {
            public string _info_category;
            public bool _b_free = false;
            public bool _b_special_cost = false;


        }
        #endregion
    }
}
