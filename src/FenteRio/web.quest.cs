namespace FenteRio
{
	/// <summary>
	/// web's requests of a quest being played.
	/// </summary>
	public partial class web
	{
		/// <summary>
		/// The hidden dungeon p_hd_idx's play ends with p_score.
		/// </summary>
		public void send_hidden_dungeon_end_req(uint p_hd_idx, uint p_score, on_req__callback p_callback)
		{
			packet_hidden_dungeon_end _packet = new packet_hidden_dungeon_end();
			_packet._request._hd_idx = p_hd_idx;
			_packet._request._score = p_score;
			request(_packet, p_callback);
		}

		/// <summary>
		/// The quest p_quest_idx starts: the server takes its cost.
		/// </summary>
		public void send_quest_start_req(uint p_quest_idx, on_req__callback p_callback)
		{
			packet_quest_start _packet = new packet_quest_start();
			_packet._request._quest_idx = p_quest_idx;
			request(_packet, p_callback);
		}

		/// <summary>
		/// The quest p_quest_idx ends with p_end_type.
		/// </summary>
		public void send_quest_end_req(uint p_quest_idx, e_quest_end_type p_end_type, on_req__callback p_callback)
		{
			packet_quest_end _packet = new packet_quest_end();
			_packet._request._quest_idx = p_quest_idx;
			_packet._request._end_type = p_end_type;
			request(_packet, p_callback);
		}
	}
}
