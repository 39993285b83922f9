/*
 * Reads one point-shop product entry, its ID from "p_id" and count from "cnt", into obscured longs
 * and logs both values.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace FenteRio {
	public class st_product {
		public ObscuredLong _pointshop_id=-1L;//	( 필수요소 ) 상품 ID
		public ObscuredLong _purchase_count=-1L;//	( 필수요소 ) 구매 수(결제 금액)
		// "p_id":101,
		// "cnt":1
		
		public st_product()	{
		}
		
		public void read( Dictionary<string,object>  _dic ) {
			// -1 is passed as the fallback, matching the fields' initial value.
			_pointshop_id = json_dic_parse.parse_int64("p_id", _dic, -1L);
			_purchase_count = json_dic_parse.parse_int64("cnt", _dic, -1L);
			UnityEngine.Debug.Log("_pointshop_id:"+_pointshop_id+" _purchase_count:"+_purchase_count);
		}
		
		
	}
}
