// Stand-in for the SNS (Kakao) sign-in, which is not rebuilt here: signing in always succeeds and
// gives this device's account id (the device id), and the native side's login message (the
// profile's nickname is this machine's user name).
using UnityEngine;

public static class sns_sign_in
{
	public static string sign_in()
	{
		Debug.Log("sns sign-in: account " + SystemInfo.deviceUniqueIdentifier);
		return SystemInfo.deviceUniqueIdentifier;
	}

	public static string login_message()
	{
		return string.Format("login,{0},{1},,{0},0", SystemInfo.deviceUniqueIdentifier, System.Environment.UserName);
	}
}
