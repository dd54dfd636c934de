/*
 * Stores the best round under the PlayerPrefs key best_score, overwriting it only when
 * clickCan.round is higher.
 */
using UnityEngine;

public class loadBest : MonoBehaviour {

	public static void loadbest()
	{

		if(clickCan.round>PlayerPrefs.GetInt("best_score")){

			PlayerPrefs.SetInt("best_score",clickCan.round);

		}
	}

	public static int getbest()
	{
		return PlayerPrefs.GetInt ("best_score");
	}

}
