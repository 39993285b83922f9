/*
 * Holds one community friend's profile, rank and per-friend send flags; apply_data fills only the
 * profile fields from one comma-separated record.
 */
using UnityEngine;

public class community_fri_info {

	public int _index;
	public string _id;
	public string _nickname;
	public string _profile_image_url;
	public int _supported_device;
	public int _message_blocked;	//0 ok 1 block 
	public int _rank_point;
	public int _rank;

	//for already has
	public bool _b_app_friend;

	public int _user_id;
	public bool _b_self;

	//for friend send list
	public bool _b_block_game_msg;
	public bool _b_send_stamina;
	public bool _b_send_invite;
	public bool _b_create_list;

	public community_fri_info()
	{
	}

	public void apply_data(string p_data) {
		string[] data = p_data.Split(new char[]{','});

		_id = data[0];
		_nickname = data[1];
		_profile_image_url = data[2];
		// A non-numeric field leaves the int at 0, because TryParse writes zero on failure; fewer
		// than five fields throws.
		int.TryParse(data[3], out _supported_device);
		int.TryParse(data[4], out _message_blocked);
	}
}
