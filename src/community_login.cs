/*
 * Parses a comma-separated login record: field 0 is the event name, fields 1 to 5 are the user's
 * profile, and a non-numeric block flag becomes 0.
 */
using UnityEngine;
using System;

public class community_login : community_msg {

	public string _id;
	public string _nickname;
	public string _profile_image_url;
	public string _hashed_talk_id;
	public int _message_blocked;

	public community_login() {
	}

	public override void apply_data(string p_data) {

		string[] data = p_data.Split(new char[]{','});
		_event = data[0];

		_id = data[1];
		_nickname = data[2];
		_profile_image_url = data[3];
		_hashed_talk_id = data[4];
		int.TryParse(data[5], out _message_blocked);
	}
}
