/*
 * Exercises small shared helpers outside any scene: the gen_id pool and its message round trip,
 * the per-language nickname rules of string_checker, and the child order and traversal of NTree.
 */
using System.Collections.Generic;
using Lidgren.Network;
using Xunit;

public class CoreTests
{
	[Fact]
	public void gen_id_hands_out_batches_and_reuses_returned_ids_first()
	{
		gen_id _gen = new gen_id();
		Assert.Equal(0, _gen.get_id());
		// The first call hands out 0 and fills 1 to 4 ahead, leaving m_gen_id at the highest id
		// made.
		Assert.Equal(4, _gen.m_gen_id);
		Assert.Equal(new List<int> { 1, 2, 3, 4 }, _gen.m_lst_gen_id);
		_gen.return_id(0);
		Assert.Equal(0, _gen.get_id());
		Assert.Equal(1, _gen.get_id());
		for (int _i = 0; _i < 3; ++_i) _gen.get_id();
		// The returned 0 comes back first, then 1 to 4 drain the batch, and the next call makes 5
		// to 9 and hands out 5.
		Assert.Equal(5, _gen.get_id());
		Assert.Equal(9, _gen.m_gen_id);
	}

	[Fact]
	public void gen_id_round_trip_through_a_message_keeps_the_state_and_drops_out_of_range_ids()
	{
		gen_id _gen = new gen_id();
		_gen.get_id();
		_gen.get_id();
		_gen.return_id(1);
		_gen.m_lst_empty_id.Add(-3);
		_gen.m_lst_gen_id.Add(99);
		NetOutgoingMessage _om = new NetOutgoingMessage();
		_gen.write_gen_id(_om);

		gen_id _copy = new gen_id();
		_copy.get_id();
		// Reading replaces the copy's own state; -3 and 99 lie outside 0 to m_gen_id 4 and are
		// dropped.
		_copy.read_gen_id(new NetIncomingMessage(_om.Data));
		Assert.Equal(4, _copy.m_gen_id);
		Assert.Equal(new List<int> { 1 }, _copy.m_lst_empty_id);
		Assert.Equal(new List<int> { 2, 3, 4 }, _copy.m_lst_gen_id);
		Assert.Equal(1, _copy.get_id());
	}

	[Fact]
	public void string_checker_takes_a_plain_nickname_and_refuses_long_and_banned_ones_per_language()
	{
		string_checker _kr = new string_checker();
		_kr.load_nickname_check_rule(e_service_lang.e_kor);
		Assert.True(_kr.is_valid_length("hero01") && _kr.is_valid("hero01"));
		Assert.True(_kr.is_valid("용사"));
		Assert.False(_kr.is_valid_length(new string('a', 21)));
		Assert.False(_kr.is_valid("운영자1"));
		Assert.False(_kr.is_valid("my gm"));
		Assert.False(_kr.is_valid("a_b"));

		string_checker _tw = new string_checker();
		_tw.load_nickname_check_rule(e_service_lang.e_tw);
		Assert.True(_tw.is_valid("勇者"));
		Assert.False(_tw.is_valid("客服"));
		Assert.False(_tw.is_valid("a b"));
		// The Korean banned word is only refused under the Korean rules.
		Assert.True(_tw.is_valid("운영자"));
	}

	[Fact]
	public void ntree_children_are_one_based_newest_first_and_traverse_visits_parents_first()
	{
		NTree<string> _root = new NTree<string>("root");
		_root.addChild("a");
		_root.addChild("b");
		_root.getChild(2).addChild("a1");
		Assert.Equal("b", _root.getChild(1).data);
		Assert.Equal("a", _root.getChild(2).data);
		// Children count from 1 with the newest first, so 0 and 3 are out of range.
		Assert.Null(_root.getChild(0));
		Assert.Null(_root.getChild(3));
		List<string> _seen = new List<string>();
		_root.traverse(_root, x => _seen.Add(x));
		Assert.Equal(new List<string> { "root", "b", "a", "a1" }, _seen);
	}
}
