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
	}
}
