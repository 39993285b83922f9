// Stand-in for the Unity engine's SystemInfo: this machine's name as the device id.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier = System.Environment.MachineName.ToLowerInvariant();
	}
}
