/*
 * Opens the pause panel. It requests an ad, swaps the pause button for the exit button and shows
 * the current round and best. It also sets Move.t0 to 0, which clickContinue restores from the
 * round.
 */
using UnityEngine;

public class pausebutton : MonoBehaviour {
	
	public GameObject pause;

	public GameObject but_exit;
	public GameObject but_pause;

	public UILabel pause_socre;
	public UILabel pause_best;

	public void clickpause()
	{

		Adunion4Unity.Instance.showInterstitialAd ("gamepause");//暂停界面显示广告
		pause.SetActive (true);
		but_exit.SetActive (true);
		but_pause.SetActive (false);
		Move.t0=0;


		addRound.addround(pause_socre,clickCan.round,"");
		addRound.addround (pause_best, loadBest.getbest (), "");
	}

}
