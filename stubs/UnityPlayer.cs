// Stand-in for the Java class com.unity3d.player.UnityPlayer of Unity's Android player, which is
// not on these machines: the current activity, and messages from Java to a GameObject.
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject("android.app.Activity");

		public static void UnitySendMessage(string objectName, string method, string message)
		{
			GameObject.Find(objectName).SendMessage(method, message);
		}
	}
}
