/*
 * Checks the log, stats and event record creators by a reflection round trip, then the native
 * community message parser, the Java call bridge and the weapon name table. check_creator builds a
 * one-byte marker message for each enum value and expects the creator to return the type named
 * after that value. It fills the record's int and bool fields, writes it, and reads it back into a
 * creator-made copy. The read must consume every byte, and the copy must write the same bytes.
 * Markers past the range must give null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Lidgren.Network;
using UnityEngine;
using Xunit;

public class RecordTests
{
	static NetIncomingMessage marker(int p_marker)
	{
		NetOutgoingMessage _om = new NetOutgoingMessage();
		// Only the marker byte is written, so the creator sees a message that holds nothing but
		// its type.
		_om.Write((byte)p_marker);
		return new NetIncomingMessage(_om.Data);
	}

	static byte[] write(object p_record)
	{
		NetOutgoingMessage _om = new NetOutgoingMessage();
		// The record's public write method is looked up by name and invoked with the outgoing
		// message.
		p_record.GetType().GetMethod("write").Invoke(p_record, new object[] { _om });
		return _om.Data;
	}

	// Each of the first p_count markers makes the record p_name gives for it; that record, its
	// marker and each field set, reads back to the end what it wrote and writes the same again.
	static void check_creator(Func<NetIncomingMessage, object> p_create, Type p_enum, int p_count, Func<string, string> p_name)
	{
		for (int _m = 0; _m < p_count; ++_m)
		{
			object _record = p_create(marker(_m));
			// The first two characters of the enum name are dropped before mapping. A value named
			// e_x would be expected as the type x_log by the game log creator.
			Assert.Equal(p_name(Enum.GetName(p_enum, _m).Substring(2)), _record.GetType().Name);
			int _v = 0;
			foreach (FieldInfo _f in _record.GetType().GetFields())
			{
				// In field order, ints get 257, 514, 771 and so on, so neighbouring fields differ
				// and each value takes more than one byte. A _type field is set to the marker so
				// that the copy's creator picks the same type.
				if (_f.FieldType == typeof(int)) _f.SetValue(_record, ++_v * 257);
				if (_f.FieldType == typeof(bool)) _f.SetValue(_record, true);
				if (_f.Name == "_type") _f.SetValue(_record, Enum.ToObject(p_enum, _m));
			}
			byte[] _data = write(_record);
			NetIncomingMessage _im = new NetIncomingMessage(_data);
			object _copy = p_create(_im);
			_copy.GetType().GetMethod("read").Invoke(_copy, new object[] { _im });
			// The read must stop exactly at the end of the written data, and writing the copy
			// again must match byte for byte.
			Assert.Equal(_data.Length, _im.PositionBytes);
			Assert.Equal(_data, write(_copy));
		}
		// Both the first value past the range and 200 must give null.
		Assert.Null(p_create(marker(p_count)));
		Assert.Null(p_create(marker(200)));
	}

	[Fact]
	public void the_game_log_creator_makes_the_log_its_marker_names()
	{
		check_creator(game_log_creator.create, typeof(e_game_log), (int)e_game_log.e_invalid, p_n => p_n + "_log");
	}

	[Fact]
	public void the_table_game_log_creator_makes_the_table_log_its_marker_names()
	{
		check_creator(custom_service.table_game_log_creator.create, typeof(e_game_log), (int)e_game_log.e_invalid, p_n => "table_" + p_n + "_log");
	}

	[Fact]
	public void the_table_game_stats_creator_makes_the_stats_its_marker_names()
	{
		check_creator(custom_service.table_game_stats_creator.create, typeof(custom_service.e_game_stats), (int)custom_service.e_game_stats.e_invalid, p_n => "table_" + p_n);
	}

	[Fact]
	public void the_game_event_creator_makes_the_event_its_marker_names()
	{
		// Only the first 3 event markers are checked. The wave_content_block_event value maps to
		// game_event, not to a type of its own name.
		check_creator(game_event_creator.create, typeof(e_game_event), 3, p_n => p_n == "wave_content_block_event" ? "game_event" : p_n);
	}

	[Fact]
	public void the_native_side_s_login_and_friend_list_parse_into_their_records()
	{
		mgr_wrap_native _native = new GameObject("native").AddComponent<mgr_wrap_native>();
		// The message is comma-separated with the event name first, and the remaining fields fill
		// the login record in order.
		_native.on_community_msg("login,1234,hero,http://img/1.png,talk99,1");
		Assert.Equal("login", _native._login._event);
		Assert.Equal("1234 hero http://img/1.png talk99 1", string.Join(" ", _native._login._id, _native._login._nickname,
			_native._login._profile_image_url, _native._login._hashed_talk_id, _native._login._message_blocked));

		// friend_list carries five fields per friend, so ten fields make two entries, and each
		// entry's index is its position. An empty field parses as blank, and the parsed list is
		// also kept on the component.
		community_fri_list _list = (community_fri_list)_native.on_community_msg("friend_list,11,ann,,1,0,12,bob,http://img/2.png,2,1");
		Assert.Same(_native._fri_list, _list);
		Assert.Equal(2, _list._lst_fri_info.Count);
		community_fri_info _bob = _list._lst_fri_info[1];
		Assert.Equal("1 12 bob http://img/2.png 2 1", string.Join(" ", _bob._index, _bob._id, _bob._nickname,
			_bob._profile_image_url, _bob._supported_device, _bob._message_blocked));
		// An event with no record, such as logout here, returns null.
		Assert.Null(_native.on_community_msg("logout,1234"));
	}

	[Fact]
	public void a_kakao_call_reaches_the_java_class()
	{
		mgr_kakao.GetInstance().CallKakaoFunc("login", "");
		// The bridge records the last Java call as the class name followed by the method.
		Assert.Equal("com.kakao.sample.kakaotalk.KakaoTalkMainActivity.login", AndroidJavaObject.s_last_call);
	}

	[Fact]
	public void each_weapon_has_its_own_name()
	{
		HashSet<string> _names = new HashSet<string>();
		for (ZENVOVIA.e_weapon _w = ZENVOVIA.e_weapon.NONE; _w < ZENVOVIA.e_weapon.MAX; ++_w)
			_names.Add(temp_string_table.inventory.get_weapon_type_string(_w));
		// Every value from NONE up to, but not including, MAX must map to a string, and 14
		// distinct strings are required.
		Assert.Equal(14, _names.Count);
		// Four weapon names are pinned by their exact text.
		Assert.Equal("해머 너클 듀얼건 완드", string.Join(" ", temp_string_table.inventory.get_weapon_type_string(ZENVOVIA.e_weapon.HAMMER),
			temp_string_table.inventory.get_weapon_type_string(ZENVOVIA.e_weapon.KNUCKLE),
			temp_string_table.inventory.get_weapon_type_string(ZENVOVIA.e_weapon.DUAL_GUN),
			temp_string_table.inventory.get_weapon_type_string(ZENVOVIA.e_weapon.WAND)));
	}
}
