using UnityEngine;

public class Auto : MonoBehaviour {

	public static int num;
	public static float tim;

	/// <summary>
	/// Runs every frame. Until a game begins, t follows tim, so taps are taken once it passes 3.1.
	/// </summary>
	public static void atuoAdd(Transform C1, Transform C2, Transform C3)
	{
		if (clickCan.begin==false) {
			tim+=Move.t1;
			Move.t=tim;
		}
	}

	/// <summary>
	/// Once round 5 is shuffled, the third can joins in the centre lane that the two-can paths leave free.
	/// </summary>
	public static void atuoMove(Transform C1, Transform C2, Transform C3)
	{
		if (clickCan.round==5&&Move.t>3&&num==0) {
			C3.gameObject.SetActive(true);
			C3.localPosition=new Vector3(0,0,0);
			num=1;
		}
	}
}
