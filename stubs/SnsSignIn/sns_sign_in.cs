// Stand-in for the SNS (Kakao) sign-in, which is not rebuilt here: signing in always succeeds and
// gives this device's account id (the device id).
using UnityEngine;

public static class sns_sign_in
{
	public static string sign_in()
	{
		Debug.Log("sns sign-in: account " + SystemInfo.deviceUniqueIdentifier);
		return SystemInfo.deviceUniqueIdentifier;
	}
}
