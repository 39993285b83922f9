/*
 * Two serializable table-progress flags, both false on construction.
 */
using UnityEngine;

[System.Serializable]
public class flag_progress {

	public bool _b_table_base;
	public bool _b_table;

	public flag_progress() {
	}
}
