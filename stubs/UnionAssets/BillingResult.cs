// Stand-in for the Stan's Assets Android billing plug-in's BillingResult: the store's answer code
// (Google Play's: 0 paid/OK, 1 canceled by the user, ...), its message and the product it is about.
public class BillingResult
{
	public int response;
	public string message;
	public string sku;

	public BillingResult(int p_response, string p_message, string p_sku)
	{
		response = p_response;
		message = p_message;
		sku = p_sku;
	}

	public bool isSuccess { get { return response == AndroidInAppPurchaseManager.BILLING_RESPONSE_RESULT_OK; } }
	public bool isFailure { get { return !isSuccess; } }
}
