/*
 * Restarts the game from the game-over screen. It clears the shared click and round counters in
 * clickCan and resets the timers in Move and Auto. It then switches the panels back to play mode
 * and returns the three cans to their start positions.
 */
using UnityEngine;

public class againbutton : MonoBehaviour {
	
	public  Transform C1;
	public  Transform C2;
	public  Transform C3;

	public GameObject over;
	public GameObject againButton;
	public GameObject but_exit;
	public GameObject but_pause;

	public UILabel score1;

	public void clickagain()
	{
		clickCan.m  =0;
		clickCan.round=0;
		Move.t0=Move.t1;
		C3.gameObject.SetActive(false);
		clickCan.begin=false;
		over.gameObject.SetActive (false);
		but_exit.SetActive (false);
		but_pause.SetActive (true);
		addRound.addround (score1,clickCan.round,"");

		Auto.num=0;
		Auto.tim=0;

		// Lerp with t of 1 returns its target, so this snaps C1 to -Move.x and C2 to Move.x and
		// parks C3 at (1000,-1000).
		C1.localPosition=Vector3.Lerp(C1.localPosition,new Vector3(-Move.x,0,0),1);
		C2.localPosition=Vector3.Lerp(C2.localPosition,new Vector3(Move.x,0,0),1);
		C3.localPosition=Vector3.Lerp(C3.localPosition,new Vector3(1000,-1000,0),1);
	}
}
