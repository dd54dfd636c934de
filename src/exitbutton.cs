/*
 * Exits through the payment SDK, then requests the gameexit interstitial ad.
 */
using UnityEngine;

public class exitbutton : MonoBehaviour {
	
	public void clickexit()
	{
		PaymentSDK.getInstance.exitGame();

		Adunion4Unity.Instance.showInterstitialAd ("gameexit");
	}
}
