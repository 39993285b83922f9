/*
 * Hands out integer IDs, reusing returned ones first and otherwise taking from a pool refilled
 * with m_gen_grow consecutive numbers after m_gen_id. return_id queues an ID for reuse, and
 * clear_id resets all state. write_gen_id and read_gen_id move the counter, the returned list and
 * the pool through a Lidgren message in that same order.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Lidgren.Network;

//编号生成
[Serializable]
public class gen_id
{
	/// <summary>
	/// Highest ID ever added to the pool. -1 means none yet, so the first batch starts at 0.
	/// </summary>
	public int m_gen_id = -1;
	public int m_gen_grow = 5;
  
	public List<int> m_lst_gen_id = new List<int>();
	public List<int> m_lst_empty_id = new List<int>();

	public gen_id()
	{

	}

	public int get_id() 
	{
		int _gen_id = -1;
		if ( m_lst_empty_id.Count > 0 )
		{
			_gen_id = m_lst_empty_id[0];
			m_lst_empty_id.Remove( _gen_id );

			return _gen_id;
		}

		// Example: with m_gen_grow 5 and m_gen_id -1, the pool becomes 0..4, m_gen_id ends at 4,
		// and 0 is handed out.
		if ( m_lst_gen_id.Count == 0 )
		{
			for ( int _i = 0; _i < m_gen_grow; ++_i )
			{
				++ m_gen_id;
				m_lst_gen_id.Add( m_gen_id );
			}
		   
		}
		
		_gen_id = m_lst_gen_id[0];
		m_lst_gen_id.Remove( _gen_id );

		return _gen_id;
	}

	public void return_id( int p_id )
	{
		// An ID returned twice is queued only once.
		if ( !m_lst_empty_id.Contains( p_id ) )
		{
			m_lst_empty_id.Add( p_id );
		}
	}

	public void clear_id()
	{
		m_gen_id = -1;
		m_lst_empty_id.Clear();
		m_lst_gen_id.Clear();
	}

	public void write_gen_id( NetOutgoingMessage _ostrm )
	{
		_ostrm.Write( m_gen_id );
		
		_ostrm.Write( m_lst_empty_id.Count );
		
		for ( int _i = 0; _i < m_lst_empty_id.Count; ++ _i )
		{
			int _id = m_lst_empty_id[_i];
			_ostrm.Write( _id );
		}
		_ostrm.Write( m_lst_gen_id.Count );
		
		for ( int _i = 0; _i < m_lst_gen_id.Count; ++ _i )
		{
			int _id = m_lst_gen_id[_i];
			_ostrm.Write( _id );
		}
	}

	public void read_gen_id( NetIncomingMessage _im )
	{
		// Clearing first makes the read state replace the current one instead of merging into it.
		clear_id();

		m_gen_id = _im.ReadInt32();
		
		int _count = _im.ReadInt32();
		for ( int _i = 0; _i < _count; ++_i )
		{
			int _id = _im.ReadInt32();

			// IDs below 0, IDs above the counter read just before, and duplicates are dropped.
			if ( _id < 0 ) continue;
			if ( _id > m_gen_id ) continue;

			if ( !m_lst_empty_id.Contains( _id ) )
			{
				m_lst_empty_id.Add( _id );
			}
		}
		_count = _im.ReadInt32();
		for ( int _i = 0; _i < _count; ++_i )
		{
			int _id = _im.ReadInt32();

			if ( _id < 0 ) continue;
			if ( _id > m_gen_id ) continue;

			if ( !m_lst_gen_id.Contains( _id ) )
			{
				m_lst_gen_id.Add( _id );
			}
		}
	}
}
