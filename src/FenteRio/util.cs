using System;
using UnityEngine;

namespace FenteRio
{
	/// <summary>
	/// The device's id and the server's clock (unix seconds and local times).
	/// </summary>
	public static class util
	{
		/// <summary>
		/// Server time less local time, from the last reply that carried the server's time.
		/// </summary>
		public static TimeSpan _server_time_gap = TimeSpan.Zero;

		public static string get_device_id()
		{
			return SystemInfo.deviceUniqueIdentifier;
		}

		public static DateTime server_now()
		{
			return DateTime.Now + _server_time_gap;
		}

		public static uint server_unix_now_sec()
		{
			return (uint)server_now().ToUnixTimestamp();
		}

		public static DateTime unix_sec_to_date(uint p_unxs)
		{
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(p_unxs).ToLocalTime();
		}

		/// <summary>
		/// Whole days from p_begin_unxs to p_unxs.
		/// </summary>
		public static uint get_days_from_begin_unxs(uint p_begin_unxs, uint p_unxs)
		{
			return p_unxs < p_begin_unxs ? 0 : (p_unxs - p_begin_unxs) / (24 * 60 * 60);
		}
	}

	public static class date_time_extension
	{
		public static long ToUnixTimestamp(this DateTime p_time)
		{
			return (long)(p_time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
		}
	}
}
