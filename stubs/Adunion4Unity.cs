// Stand-in for the ad service's Unity plug-in, which is not on these machines: shows no ad, and
// logs what was asked.
using UnityEngine;

public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();

	public void showInterstitialAd(string name)
	{
		Debug.Log("ad: showInterstitialAd " + name);
	}

	public void showBannerAd(int position)
	{
		Debug.Log("ad: showBannerAd " + position);
	}

	public void closeBannerAd()
	{
		Debug.Log("ad: closeBannerAd");
	}

	public void linkTo(string name)
	{
		Debug.Log("ad: linkTo " + name);
	}

	public void destroy()
	{
		Debug.Log("ad: destroy");
	}
}
