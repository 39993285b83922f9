// Stand-in for the Stan's Assets Android billing plug-in's AndroidInAppPurchaseManager. There is no
// store here: loadStore connects, and every purchase is answered unpaid (canceled by the user).
// Only a test's own call to test_answer_next_purchase gives the next purchase another answer.
using System;
using UnityEngine;

public class AndroidInAppPurchaseManager
{
	public const int BILLING_RESPONSE_RESULT_OK = 0;
	public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;

	public static readonly AndroidInAppPurchaseManager instance = new AndroidInAppPurchaseManager();

	public event Action<BillingResult> ActionBillingSetupFinished;
	public event Action<BillingResult> ActionProductPurchased;

	int m_next_answer = BILLING_RESPONSE_RESULT_USER_CANCELED;

	public void loadStore()
	{
		Debug.Log("billing: store connected (no store here: purchases are not paid)");
		if (ActionBillingSetupFinished != null) ActionBillingSetupFinished(new BillingResult(BILLING_RESPONSE_RESULT_OK, "setup", null));
	}

	public void purchase(string p_sku)
	{
		int _answer = m_next_answer;
		m_next_answer = BILLING_RESPONSE_RESULT_USER_CANCELED;
		Debug.Log("billing: purchase " + p_sku + " answered " + _answer);
		if (ActionProductPurchased != null) ActionProductPurchased(new BillingResult(_answer, _answer == BILLING_RESPONSE_RESULT_OK ? "paid" : "canceled", p_sku));
	}

	// For tests only: the answer that the next purchase (and only that one) gets.
	public void test_answer_next_purchase(int p_response)
	{
		m_next_answer = p_response;
	}
}
