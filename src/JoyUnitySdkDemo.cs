/*
 * Draws an immediate-mode button panel that calls into the PaymentSDK singleton and the
 * Adunion4Unity instance, and shows whatever outcome text was last passed to handleResult. Awake
 * initialises the SDK first, then registers a handle name and reads the music flag once. OnGUI
 * rebuilds every button on each GUI event and fires the matching SDK or ad call on click. Update
 * watches the Escape and Home keys to destroy the ad instance and quit. The two private fields are
 * the only state; Awake and handleResult write them and only OnGUI's labels read them.
 */
using System;
using UnityEngine;

public class JoyUnitySdkDemo : MonoBehaviour
{
	/// <summary>
	/// Cached once in Awake, so the label shows the value from startup, not a live query.
	/// </summary>
	private bool isMusic = true;
	/// <summary>
	/// Starts empty, so the result label shows no outcome until handleResult runs.
	/// </summary>
	private string resultStr = string.Empty;

	private void Awake()
	{
		// Must come first: setHandleName and isMusic go through the Java class reference that only
		// initPaymentSDK assigns, and would throw NullReferenceException before it.
		PaymentSDK.getInstance.initPaymentSDK();
		PaymentSDK.getInstance.setHandleName("Main Camera");
		this.isMusic = PaymentSDK.getInstance.isMusic();
	}

	private void Start()
	{
	}

	private void Pause()
	{
		PaymentSDK.getInstance.pause();
	}

	private void Update()
	{
		// GetKeyDown is true only on the frame the key goes down, so the ad teardown and quit run
		// once per press.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
		{
			Adunion4Unity.Instance.destroy();
			Application.Quit();
		}
	}

	private void OnGUI()
	{
		// Each row holds two 80-high buttons of half the screen width, and every BeginHorizontal
		// here is closed by an EndHorizontal, which GUILayout needs to keep its layout groups
		// balanced.
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		if (GUILayout.Button("do ChargeIndex 1", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			PaymentSDK.getInstance.doCharge(1);
		}
		if (GUILayout.Button("do ChargeIndex 2", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			PaymentSDK.getInstance.doCharge(2);
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// The && short-circuits, so haveMoreGame is queried only on the frame the button is
		// clicked, and startMoreGame runs only if that returns true.
		if (GUILayout.Button("start moregame", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}) && PaymentSDK.getInstance.haveMoreGame())
		{
			PaymentSDK.getInstance.startMoreGame();
		}
		if (GUILayout.Button("start share", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			PaymentSDK.getInstance.startShare("this your title", "this is your content", string.Empty);
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// Both gift buttons are gated on haveGift in the same way, and they pass the fixed indices
		// 3 and 4.
		if (GUILayout.Button("gift ExchangeGift", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}) && PaymentSDK.getInstance.haveGift())
		{
			PaymentSDK.getInstance.startExchangeGift(3);
		}
		if (GUILayout.Button("gift GetFreeKey", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}) && PaymentSDK.getInstance.haveGift())
		{
			PaymentSDK.getInstance.startGetFreeKey(4);
		}
		GUILayout.EndHorizontal();
		if (GUILayout.Button("exit game", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width)
		}))
		{
			PaymentSDK.getInstance.exitGame();
		}
		GUILayout.Label("isMusic : " + this.isMusic, new GUILayoutOption[0]);
		GUILayout.Label("result : " + this.resultStr, new GUILayoutOption[0]);
		GUILayout.Label("Interstitial Ad", new GUILayoutOption[]
		{
			GUILayout.Height(30f)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		if (GUILayout.Button("Show 'gamestart' Ad", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.showInterstitialAd("gamestart");
		}
		if (GUILayout.Button("Show 'gamepause' Ad", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.showInterstitialAd("gamepause");
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		if (GUILayout.Button("Show game gift", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.showInterstitialAd("gamegift");
		}
		if (GUILayout.Button("Show 'gameexit' Ad", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.showInterstitialAd("gameexit");
		}
		GUILayout.EndHorizontal();
		GUILayout.Label("Banner Ad", new GUILayoutOption[]
		{
			GUILayout.Height(30f)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		if (GUILayout.Button("Show Banner Ad", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.showBannerAd(7);
		}
		if (GUILayout.Button("Close Banner Ad", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.closeBannerAd();
		}
		GUILayout.EndHorizontal();
		GUILayout.Label("Link To", new GUILayoutOption[]
		{
			GUILayout.Height(30f)
		});
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		if (GUILayout.Button("Link to 'moregame'", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.linkTo("moregame");
		}
		if (GUILayout.Button("Link to 'gamescore'", new GUILayoutOption[]
		{
			GUILayout.Height(80f),
			GUILayout.Width(Screen.width / 2)
		}))
		{
			Adunion4Unity.Instance.linkTo("gamescore");
		}
		GUILayout.EndHorizontal();
	}

	public void handleResult(string result)
	{
		Debug.Log(result);
		// Needs at least three comma-separated fields, or fields[1] or fields[2] throws
		// IndexOutOfRangeException; any extra fields are ignored.
		string[] fields = result.Split(new char[]
		{
			','
		});
		// Example: "1,2,done" becomes "  resultCode:1  charge_index:2  result:done", which the
		// result label then shows.
		this.resultStr = string.Concat(new string[]
		{
			"  resultCode:",
			fields[0],
			"  charge_index:",
			fields[1],
			"  result:",
			fields[2]
		});
	}
}
