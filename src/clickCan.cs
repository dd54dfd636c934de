/*
 * Handles taps on the three cans as coroutines. clickcan1 advances the round, clickcan2 starts the
 * game on the first tap and ends it after that, and clickcan3 always ends it. Static m marks
 * whether the first tap has happened, round holds the score, and guanggao counts game-overs. A
 * tapped can is raised to y 500, held there during a wait, then lowered.
 */
using UnityEngine;
using System.Collections;

public class clickCan : MonoBehaviour {
	
	public  Transform Can1; 
	public  Transform Can2;
	public  Transform Can3;
	
	public  Transform C1;
	public  Transform C2;
	public  Transform C3;
	
	public  UILabel pic_score;
	public  UILabel over_score;
	public  UILabel over_best;

	public GameObject pause;
	public GameObject over;

	public GameObject againButton;
	public GameObject but_exit;
	public GameObject but_pause;

	/// <summary>
	/// Zero until the first accepted tap; againbutton sets it back to 0, so the next tap on Can1 or
	/// Can2 starts play instead of scoring.
	/// </summary>
	public static int m;
	/// <summary>
	/// Rounds cleared, shown as the score on the play, pause and game-over labels.
	/// </summary>
	public static int round;

	public static bool begin=false;

	public AudioSource music;

	/// <summary>
	/// Counts game-overs; the modulo 1 test below holds for every count, so each game-over requests
	/// an interstitial ad.
	/// </summary>
	public static int guanggao;

	public IEnumerator clickcan1() {


		// The nested checks accept a tap only while no can is raised, so taps during a 0.5 or 0.8
		// second lift are ignored.
		if(Can1.localPosition.y==0)
		{
			if(Can2.localPosition.y==0)
			{
				if(Can3.localPosition.y==0)
				{
					if(over.activeSelf==false&&pause.activeSelf==false&&Move.t>3.1f)//计时3.1秒才可以点击
			{

				// On the first tap both cans flash up for 0.5 seconds, and round becomes -1 so the
				// increment below starts the count at 0.
				if (m==0) {
											Can1.localPosition=new Vector3(Can1.localPosition.x,500,0);
											Can2.localPosition=new Vector3(Can2.localPosition.x,500,0);
						yield return new WaitForSeconds(0.5f);
						Can1.localPosition=new Vector3(Can1.localPosition.x,0,0);
						Can2.localPosition=new Vector3(Can2.localPosition.x,0,0);
						round=-1;
						// Zeroing Move.t closes the 3.1 second gate again for the next tap.
						Move.t=0;
				}

				// Later correct taps lift Can1 for 0.8 seconds, then reroll the Move values and
				// record the current C1 to C3 x positions as start points.
				if (m!=0) {
						Can1.localPosition=new Vector3(Can1.localPosition.x,500,0);
						yield return new WaitForSeconds(0.8f);
						Can1.localPosition=new Vector3(Can1.localPosition.x,0,0);
						Move.t=0;

						// Random.value of 0.55 gives 16.5 % 3 = 1.5, so a is 1; a stays within 0
						// to 2, and b and c within 0 to 1.
						Move.a=(int)((Random.value*30)%3);//重新给定桶的位置
						Move.b=(int)((Random.value*20)%2);
						Move.c=(int)((Random.value*20)%2);

						//对桶赋值
						Move.beginx1=C1.localPosition.x;
						Move.beginx2=C2.localPosition.x;
						Move.beginx3=C3.localPosition.x;

						Auto.num=0;//点错后，让加法重新开始
				}
				m=1;



				round++;//回合数增加
				begin=true;

				// Move.t0 scales Move.t1 by round in bands of three, so round 7 gives 2.0 times
				// and anything past 21 gives 5.5 times. clickContinue repeats this table, so the
				// two must be changed together.
				if (round<=3) {
					Move.t0=Move.t1;
				}
				else if (round<=6) {
					Move.t0=Move.t1* 1.5f;
				}
				else if (round<=9) {
					Move.t0=Move.t1* 2.0f;
				}
				else if (round<=12) {
					Move.t0=Move.t1* 2.5f;
				}
				else if (round<=15) {
					Move.t0=Move.t1* 3.0f;
				}
				else if (round<=18) {
					Move.t0=Move.t1* 3.8f;
				}
				else if (round<=21) {
					Move.t0=Move.t1* 4.6f;
				}
				else {
					Move.t0=Move.t1* 5.5f;
				}

				addRound.addround (pic_score,round,"");


			}
		}
		}
		}

	}

	/// <summary>
	/// Can2 starts play on the first tap, like clickcan1; after that it ends the game and plays the
	/// sound when Cover.ismusic is set.
	/// </summary>
	public IEnumerator clickcan2() {

		if(Can1.localPosition.y==0)
		{
			if(Can2.localPosition.y==0)
			{
				if(Can3.localPosition.y==0)
				{
					if(over.activeSelf==false&&pause.activeSelf==false&&Move.t>3.1f)
			{//计时3.1秒才可以点击

				Can2.localPosition=new Vector3(Can2.localPosition.x,500,0);


				// m is still 0 on this path, so the m!=0 blocks below are skipped and the tap only
				// starts play at round 0.
				if (m==0) {
					Can1.localPosition=new Vector3(Can1.localPosition.x,500,0);
					yield return new WaitForSeconds(0.5f);
					Can1.localPosition=new Vector3(Can1.localPosition.x,0,0);
					Can2.localPosition=new Vector3(Can2.localPosition.x,0,0);
					begin=true;
					round=0;
					Move.t=0;
				}

				if (m!=0 && Cover.ismusic==true) {
					music.Play();
				}

				// This wait also runs on the first tap, so the start path takes 1.3 seconds before
				// m becomes 1.
				yield return new WaitForSeconds(0.8f);
				
				// Shows the over panel with the final round and the stored best, then lowers Can2
				// after a further 0.1 seconds.
				if (m!=0) {
					over.gameObject.SetActive(true);
					but_exit.SetActive (true);
					but_pause.SetActive (false);
					guanggao++;
					addRound.addround(over_score,round,"");
					addRound.addround(over_best,loadBest.getbest(),"");//排行榜

					yield return new WaitForSeconds(0.1f);

					Can2.localPosition=new Vector3(Can2.localPosition.x,0,0);

					if (guanggao%1==0) {
						Adunion4Unity.Instance.showInterstitialAd ("gamegift");
					}

				}
				

				m=1;

				}
				}
				}
				}
	}

	/// <summary>
	/// Has no m check, so Can3 ends the game even before the first tap.
	/// </summary>
	public IEnumerator clickcan3() {
		if(Can1.localPosition.y==0)
		{
			if(Can2.localPosition.y==0)
			{
				if(Can3.localPosition.y==0)
				{
					if(over.activeSelf==false&&pause.activeSelf==false&&Move.t>3.1f)
			{//计时3.1秒才可以点击
				
				Can3.localPosition=new Vector3(Can3.localPosition.x,500,0);
				
				if (Cover.ismusic==true) {
					music.Play();
				}

				yield return new WaitForSeconds(0.8f);
				
				over.gameObject.SetActive(true);
				but_exit.SetActive (true);
				but_pause.SetActive (false);
				guanggao++;
				addRound.addround(over_score,round,"");
				addRound.addround(over_best,loadBest.getbest(),"");//排行榜

				yield return new WaitForSeconds(0.1f);
				
				Can3.localPosition=new Vector3(Can3.localPosition.x,0,0);

				if (guanggao%1==0) {
					Adunion4Unity.Instance.showInterstitialAd ("gamegift");
				}

				}
				}
				}
			}
		}
}
