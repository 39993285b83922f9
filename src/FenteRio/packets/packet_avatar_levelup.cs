/*
 * Sends the avatar to level up and its material avatars' ids as avatar_id and material_ids. write
 * takes every public field of the request by reflection, so any field added here is sent too.
 */
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// /on_avatar_levelup: Levels an avatar up with materials.
	/// </summary>
	public class packet_avatar_levelup : packet
	{
		public class request
		{
			public ulong _avatar_id;
			public List<ulong> _material_ids = new List<ulong>();
		}

		public class response : packet_response
		{
		}

		public request _request = new request();
		public response _response = new response();

		public packet_avatar_levelup() : base("/on_avatar_levelup")
		{
		}

		protected override object get_request()
		{
			return _request;
		}

		protected override IPacket get_response()
		{
			return _response;
		}
	}
}
