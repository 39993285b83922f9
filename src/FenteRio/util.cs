using System;
using UnityEngine;

namespace FenteRio
{
	/// <summary>
	/// The device's id and the server's clock.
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
	}

	public static class date_time_extension
	{
		public static long ToUnixTimestamp(this DateTime p_time)
		{
			return (long)(p_time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
		}
	}
}
