/*
 * Resumes play from the pause panel. It hides the pause panel and the exit button and shows the
 * pause button. It then rebuilds Move.t0 from the current round with the same table as
 * clickCan.clickcan1, because pausing set Move.t0 to 0.
 */
using UnityEngine;

public class clickContinue : MonoBehaviour {
	
	public GameObject pause;
	public GameObject but_Continue;

	public GameObject but_exit;
	public GameObject but_pause;

	public void but_continue()
	{
		pause.gameObject.SetActive (false);
		but_pause.SetActive (true);
		but_exit.SetActive (false);

		if (clickCan.round<=3) {
			Move.t0=Move.t1;
		}
		else if (clickCan.round<=6) {
			Move.t0=Move.t1* 1.5f;
		}
		else if (clickCan.round<=9) {
			Move.t0=Move.t1* 2.0f;
		}
		else if (clickCan.round<=12) {
			Move.t0=Move.t1* 2.5f;
		}
		else if (clickCan.round<=15) {
			Move.t0=Move.t1* 3.0f;
		}
		else if (clickCan.round<=18) {
			Move.t0=Move.t1* 3.8f;
		}
		else if (clickCan.round<=21) {
			Move.t0=Move.t1* 4.6f;
		}
		else {
			Move.t0=Move.t1* 5.5f;
		}
	}

}
