using UnityEngine;

/// <summary>
/// Plays a quest's dialogs: one at a time, each handed to the caller once loaded.
/// </summary>
public class mgr_dgs : MonoBehaviour
{
	public dgs_checker _cur_checker;

	private static mgr_dgs m_singleton = null;

	public static mgr_dgs singleton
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

	public void request_dgs(int p_res, query_dgs_load p_query, qt_condi p_condi)
	{
		_cur_checker = new dgs_checker();
		_cur_checker._res_idx = p_res;
		_cur_checker._condi = p_condi;
		if (null != p_query)
		{
			p_query(_cur_checker);
		}
	}

	/// <summary>
	/// The dialog is over: its condition is met.
	/// </summary>
	public void end_dgs()
	{
		if (null != _cur_checker)
		{
			_cur_checker.end();
			_cur_checker = null;
		}
	}
}
