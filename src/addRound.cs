/*
 * Sets a label's text to three spaces, then the number, then the suffix.
 */
using UnityEngine;

public class addRound : MonoBehaviour
{
	public static void addround(UILabel lable, int n, string str)
	{
		lable.text = "   " + n + str;
	}
}
