using System.Collections.Generic;

/// <summary>
/// The native side's friend list: the event, then five fields for each friend in the order
/// community_fri_info.apply_data reads them.
/// </summary>
public class community_fri_list : community_msg {

	public List<community_fri_info> _lst_fri_info = new List<community_fri_info>();

	public community_fri_list() {
	}

	public override void apply_data(string p_data) {

		string[] data = p_data.Split(new char[]{','});
		_event = data[0];

		_lst_fri_info.Clear();
		for (int i = 1; i + 5 <= data.Length; i += 5) {
			community_fri_info info = new community_fri_info();
			info._index = _lst_fri_info.Count;
			info.apply_data(string.Join(",", data, i, 5));
			_lst_fri_info.Add(info);
		}
	}
}
