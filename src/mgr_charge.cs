using UnityEngine;

/// <summary>
/// In-app purchases through the store's billing plug-in: the store is connected at the start, and
/// a purchase the store does not answer paid is reported to the player.
/// </summary>
public class mgr_charge : MonoBehaviour
{
	public bool _b_store_ready;

	private static mgr_charge m_singleton = null;

	public static mgr_charge singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
	}

	void OnDestroy()
	{
		AndroidInAppPurchaseManager.instance.ActionBillingSetupFinished -= on_billing_setup_finished;
		AndroidInAppPurchaseManager.instance.ActionProductPurchased -= on_product_purchased;
	}

	public void Initailize()
	{
		AndroidInAppPurchaseManager.instance.ActionBillingSetupFinished += on_billing_setup_finished;
		AndroidInAppPurchaseManager.instance.ActionProductPurchased += on_product_purchased;
		AndroidInAppPurchaseManager.instance.loadStore();
	}

	void on_billing_setup_finished(BillingResult p_result)
	{
		_b_store_ready = p_result.isSuccess;
	}

	void on_product_purchased(BillingResult p_result)
	{
		if (p_result.isFailure)
		{
			mgr_gui.singleton.on_msg_payment(AndroidInAppPurchaseManager.BILLING_RESPONSE_RESULT_USER_CANCELED == p_result.response ? "CANCEL" : "FAIL");
		}
	}
}
