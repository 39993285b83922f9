/*
 * Three loader-completion flags, which clear resets together to false.
 */
using UnityEngine;

public class finish_loader_info
{
	public bool _check;
	public bool _visible;
	public bool _active_player;

	public finish_loader_info() {
	}

	public void clear() {
		_check = false;
		_visible = false;
		_active_player = false;
	}
}
