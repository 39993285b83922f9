/*
 * Holds two first-purchase event records, account-wide and daily, and fills each from its
 * sub-dictionary under "acc" or "day" of a parsed JSON dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace FenteRio {
	public class st_first_purchase {
	// 계정 이벤트를 한번도 진행하지 않은 경우 첫 구매 보상
	public st_event_record _account_st_event_record=new st_event_record();
	
	// 금일 첫 구매 보상
	public st_event_record _day_st_event_record=new st_event_record();
		
		public st_first_purchase()	{
		}
		
		public void read( Dictionary<string,object>  _dic ) {
			{
				Dictionary<string,object> _account_dic=json_dic_parse.parse_dic("acc", _dic);
				// A missing or empty section leaves that record as it was, so read never resets
				// it.
				if(null!=_account_dic && 0<_account_dic.Count )	{
					_account_st_event_record.read(_account_dic);
				}
			}
			
			{
				Dictionary<string,object> _day_dic=json_dic_parse.parse_dic("day", _dic);
				if(null!=_day_dic && 0<_day_dic.Count )	{
					_day_st_event_record.read(_day_dic);
				}
			}
		}
		
		
	}
}
