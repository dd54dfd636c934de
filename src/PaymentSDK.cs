/*
 * Wraps static methods of a Java payment class, called through Unity's Android bridge, behind a
 * lazily created singleton. initPaymentSDK must run first: it loads the Java class into mJavaClass
 * and calls its onCreate with the current Unity activity. Every other method dereferences
 * mJavaClass, so calling one before initPaymentSDK throws NullReferenceException. Methods that
 * need the activity fetch it from UnityPlayer on each call, and the using blocks dispose both
 * bridge handles once the Java call returns.
 */
using UnityEngine;

public class PaymentSDK
{
	private AndroidJavaClass mJavaClass;

	/// <summary>
	/// Set by the first initPaymentSDK call; later calls only log and keep the existing Java class.
	/// </summary>
	private bool isCreated;

	private static PaymentSDK mInstance = null;

	private PaymentSDK()
	{
	}

	/// <summary>
	/// Creates the instance on first read and returns that same one afterwards; the constructor is
	/// private, so this is the only way to get one.
	/// </summary>
	public static PaymentSDK getInstance
	{
		get
		{
			if (PaymentSDK.mInstance == null)
			{
				PaymentSDK.mInstance = new PaymentSDK();
			}
			return PaymentSDK.mInstance;
		}
	}

	public void initPaymentSDK()
	{
		if (this.isCreated)
		{
			Debug.Log("already created");
		}
		else
		{
			this.isCreated = true;
			this.mJavaClass = new AndroidJavaClass("com.aldenia.PaymentSdkV2.PaymentJoy");
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					this.mJavaClass.CallStatic("onCreate", new object[]
					{
						activity
					});
				}
			}
		}
	}

	/// <summary>
	/// Passes the index through unchanged; nothing here checks it.
	/// </summary>
	public void doCharge(int chargeIndex)
	{
		this.mJavaClass.CallStatic("doCharge", new object[]
		{
			chargeIndex
		});
	}

	public int getResult(int chargeIndex)
	{
		return this.mJavaClass.CallStatic<int>("getResult", new object[]
		{
			chargeIndex
		});
	}

	public void exitGame()
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				this.mJavaClass.CallStatic("exitGame", new object[]
				{
					activity
				});
			}
		}
	}

	public bool haveMoreGame()
	{
		return this.mJavaClass.CallStatic<bool>("haveMoreGame", new object[0]);
	}

	public bool haveGift()
	{
		return this.mJavaClass.CallStatic<bool>("haveGift", new object[0]);
	}

	public void pause()
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				this.mJavaClass.CallStatic("pause", new object[]
				{
					activity
				});
			}
		}
	}

	public void startMoreGame()
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				this.mJavaClass.CallStatic("startMoreGame", new object[]
				{
					activity
				});
			}
		}
	}

	public bool isMusic()
	{
		// Calls the Java method named isMusicon, whose name differs from this C# method.
		return this.mJavaClass.CallStatic<bool>("isMusicon", new object[0]);
	}

	public void setHandleName(string name)
	{
		this.mJavaClass.CallStatic("setHandleName", new object[]
		{
			name
		});
	}

	public void startShare(string title, string content, string imgPath)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// Passes five arguments: the activity, title, content, image path and a trailing
				// null.
				this.mJavaClass.CallStatic("startShare", new object[]
				{
					activity,
					title,
					content,
					imgPath,
					null
				});
			}
		}
	}

	public void startExchangeGift(int chargeIndex)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				this.mJavaClass.CallStatic("startExchangeGift", new object[]
				{
					activity,
					chargeIndex
				});
			}
		}
	}

	public void startGetFreeKey(int chargeIndex)
	{
		using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				this.mJavaClass.CallStatic("startGetFreeKey", new object[]
				{
					activity,
					chargeIndex
				});
			}
		}
	}
}
