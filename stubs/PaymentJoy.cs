// Stand-in for the Java billing SDK class com.aldenia.PaymentSdkV2.PaymentJoy, which is not on
// these machines. It takes no payment: every charge is answered unpaid.
using System.Collections.Generic;
using com.unity3d.player;
using UnityEngine;

namespace com.aldenia.PaymentSdkV2
{
	public class PaymentJoy
	{
		private static string handleName;

		private static List<int> charged = new List<int>();

		public static void onCreate(AndroidJavaObject activity)
		{
			Debug.Log("PaymentJoy.onCreate");
		}

		public static void setHandleName(string name)
		{
			PaymentJoy.handleName = name;
		}

		public static void doCharge(int chargeIndex)
		{
			PaymentJoy.Unpaid(chargeIndex);
		}

		public static void startExchangeGift(AndroidJavaObject activity, int chargeIndex)
		{
			PaymentJoy.Unpaid(chargeIndex);
		}

		public static void startGetFreeKey(AndroidJavaObject activity, int chargeIndex)
		{
			PaymentJoy.Unpaid(chargeIndex);
		}

		public static int getResult(int chargeIndex)
		{
			return PaymentJoy.charged.Contains(chargeIndex) ? PaymentResultCode.PAYMENT_FAILED : PaymentResultCode.PAYMENT_NORESULT;
		}

		public static bool isMusicon()
		{
			return true;
		}

		public static bool haveMoreGame()
		{
			return true;
		}

		public static bool haveGift()
		{
			return true;
		}

		public static void startMoreGame(AndroidJavaObject activity)
		{
			Debug.Log("PaymentJoy.startMoreGame");
		}

		public static void startShare(AndroidJavaObject activity, string title, string content, string imgPath, object extra)
		{
			Debug.Log("PaymentJoy.startShare " + title + " / " + content + " / " + imgPath);
		}

		public static void pause(AndroidJavaObject activity)
		{
			Debug.Log("PaymentJoy.pause");
		}

		public static void exitGame(AndroidJavaObject activity)
		{
			Debug.Log("PaymentJoy.exitGame");
			Application.Quit();
		}

		private static void Unpaid(int chargeIndex)
		{
			PaymentJoy.charged.Add(chargeIndex);
			UnityPlayer.UnitySendMessage(PaymentJoy.handleName, "handleResult", PaymentResultCode.PAYMENT_FAILED + "," + chargeIndex + "," + PaymentResultCode.CHARGE_FAILED);
		}
	}
}
