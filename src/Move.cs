/*
 * Moves two of three Transforms along index paths over the Point objects. Start initialises the
 * payment SDK, shows a banner and a start interstitial, rolls the random choices a, b and c, and
 * records each object's starting local x. Each frame, Update calls Auto.atuoAdd. While
 * clickCan.begin is true, Update also advances the shared time t and uses the start positions, the
 * round number and the random choices to pick which objects move and which loadArray2 table each
 * one follows, passing both to Step.step. All of this state is static, so every Move instance and
 * other classes share it.
 */
using System;
using UnityEngine;

public class Move : MonoBehaviour
{
	/// <summary>
	/// The three objects that can move; their local x at Start decides which branch of Update
	/// applies.
	/// </summary>
	public Transform C1;

	public Transform C2;

	public Transform C3;

	/// <summary>
	/// Waypoints: Step.step moves an object between the entries whose indices come from a
	/// loadArray2 table.
	/// </summary>
	public GameObject[] Point;

	/// <summary>
	/// Set once in Start to 0, 1 or 2; it selects the switch case in every branch of Update.
	/// </summary>
	public static int a;

	/// <summary>
	/// 0 or 1; it picks between the two alternative tables inside cases 0 and 1.
	/// </summary>
	public static int b;

	/// <summary>
	/// 0 or 1; in the branches after round 5 it decides which pair of objects moves.
	/// </summary>
	public static int c;

	/// <summary>
	/// Added to t every frame; Start sets both t0 and t1 to 0.05.
	/// </summary>
	public static float t0;

	public static float t1;

	/// <summary>
	/// Shared path time: Step.step treats 0–1 as the first segment, 1–2 as the second and 2–3 as
	/// the third. This class only ever adds to it.
	/// </summary>
	public static float t;

	/// <summary>
	/// The beginx fields hold the local x of C1, C2 and C3 at Start and are compared with exact
	/// float equality, so an object must sit exactly at 0 or ±882 for a branch to match.
	/// </summary>
	public static float beginx1;

	public static float beginx2;

	public static float beginx3;

	/// <summary>
	/// Update compares the start positions against -x, x and 0.
	/// </summary>
	public static int x = 882;

	private void Start()
	{
		// PaymentSDK guards this with isCreated, so if the singleton is already initialised this
		// call only logs.
		PaymentSDK.getInstance.initPaymentSDK();
		Adunion4Unity.Instance.showBannerAd(7);
		Adunion4Unity.Instance.showInterstitialAd("gamestart");
		// Random.value lies in [0,1]; times 30 mod 3 gives [0,3), which truncates to 0, 1 or 2.
		// For example, 0.55 gives 16.5 % 3 = 1.5, so a = 1; a value of exactly 1.0 gives 30 % 3 =
		// 0.
		Move.a = (int)(UnityEngine.Random.value * 30f % 3f);
		// Same scheme with 20 and 2, giving 0 or 1; for example, 0.37 gives 7.4 % 2 = 1.4, which
		// truncates to 1.
		Move.b = (int)(UnityEngine.Random.value * 20f % 2f);
		Move.c = (int)(UnityEngine.Random.value * 20f % 2f);
		// The step is a fixed 0.05 per frame and is not scaled by frame time, so each path segment
		// takes 20 frames.
		Move.t0 = (Move.t1 = 0.05f);
		Move.beginx1 = this.C1.localPosition.x;
		Move.beginx2 = this.C2.localPosition.x;
		Move.beginx3 = this.C3.localPosition.x;
	}

	private void Update()
	{
		// Runs every frame, including before clickCan.begin is set.
		Auto.atuoAdd(this.C1, this.C2, this.C3);
		if (clickCan.begin)
		{
			loadBest.loadbest();
			Auto.atuoMove(this.C1, this.C2, this.C3);
			// At 0.05 per frame, t reaches 1.0 after 20 frames and 3.0 after 60, when Step's third
			// segment ends.
			Move.t += Move.t0;
			// Up to round 5 only C1 and C2 move, using the a and b tables; later rounds use the c,
			// d and e tables and may move C3.
			if (clickCan.round <= 5)
			{
				// C1 started at -x, so C1 follows an a-table and C2 a b-table. If beginx1 is
				// neither -x nor x, nothing moves in these rounds.
				if (Move.beginx1 == -Move.x)
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.a1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.b1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.b2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.a2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.b1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.b2, this.Point);
						}
						break;
					case 2:
						// With a = 2, b is ignored and the pair is always a3 and b3.
						Step.step(this.C1, Move.t, loadArray2.a3, this.Point);
						Step.step(this.C2, Move.t, loadArray2.b3, this.Point);
						break;
					}
				}
				// Mirror of the case above with C1 starting at +x: the roles swap, so C1 takes a
				// b-table and C2 an a-table.
				if (Move.beginx1 == Move.x)
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.b1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.a1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.a2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.b2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.a1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.a2, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.b3, this.Point);
						Step.step(this.C2, Move.t, loadArray2.a3, this.Point);
						break;
					}
				}
			}
			else if (Move.beginx1 == -Move.x && Move.beginx3 == 0f)
			{
				// C1 at -x and C3 at 0: c = 0 moves C1 and C3, and otherwise C3 and C2 move. The
				// chain is tested in order, so if both C2 and C3 start at 0, this branch wins.
				if (Move.c == 0)
				{
					switch (Move.a)
					{
					case 0:
						// For example, a=0, b=0 pairs c1 with d1, but a=1, b=0 pairs c2 with d2,
						// so b picks d1 or d2 the opposite way in the two cases.
						Step.step(this.C1, Move.t, loadArray2.c1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.d1, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.d2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.c2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.d2, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.d1, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.c3, this.Point);
						Step.step(this.C3, Move.t, loadArray2.d3, this.Point);
						break;
					}
				}
				else
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C3, Move.t, loadArray2.d4, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.e1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.e2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C3, Move.t, loadArray2.d5, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.e2, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.e1, this.Point);
						}
						break;
					case 2:
						Step.step(this.C3, Move.t, loadArray2.d6, this.Point);
						Step.step(this.C2, Move.t, loadArray2.e3, this.Point);
						break;
					}
				}
			}
			else if (Move.beginx1 == -Move.x && Move.beginx2 == 0f)
			{
				// C1 at -x and C2 at 0: same tables as the branch above, with C2 and C3 exchanged.
				if (Move.c == 0)
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.c1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.d1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.d2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.c2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.d2, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.d1, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.c3, this.Point);
						Step.step(this.C2, Move.t, loadArray2.d3, this.Point);
						break;
					}
				}
				else
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C2, Move.t, loadArray2.d4, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.e1, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.e2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C2, Move.t, loadArray2.d5, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.e2, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.e1, this.Point);
						}
						break;
					case 2:
						Step.step(this.C2, Move.t, loadArray2.d6, this.Point);
						Step.step(this.C3, Move.t, loadArray2.e3, this.Point);
						break;
					}
				}
			}
			else if (Move.beginx1 == Move.x && Move.beginx2 == 0f)
			{
				// C1 at +x and C2 at 0: with c = 0, C1 follows e-tables and C2 follows d4–d6;
				// otherwise C2 follows d1–d3 and C3 follows c-tables. Here b picks the same table
				// in cases 0 and 1.
				if (Move.c == 0)
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.e1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.d4, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.d5, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.e2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.d4, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.d5, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.e3, this.Point);
						Step.step(this.C2, Move.t, loadArray2.d6, this.Point);
						break;
					}
				}
				else
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C2, Move.t, loadArray2.d1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C2, Move.t, loadArray2.d2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 2:
						Step.step(this.C2, Move.t, loadArray2.d3, this.Point);
						Step.step(this.C3, Move.t, loadArray2.c3, this.Point);
						break;
					}
				}
			}
			else if (Move.beginx1 == Move.x && Move.beginx3 == 0f)
			{
				// Same as the branch above with C2 and C3 exchanged.
				if (Move.c == 0)
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.e1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.d4, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.d5, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.e2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.d4, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.d5, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.e3, this.Point);
						Step.step(this.C3, Move.t, loadArray2.d6, this.Point);
						break;
					}
				}
				else
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C3, Move.t, loadArray2.d1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C3, Move.t, loadArray2.d2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 2:
						Step.step(this.C3, Move.t, loadArray2.d3, this.Point);
						Step.step(this.C2, Move.t, loadArray2.c3, this.Point);
						break;
					}
				}
			}
			else if (Move.beginx1 == 0f && Move.beginx2 == Move.x)
			{
				// C1 at 0 and C2 at +x, and this test checks c == 1 first: c = 1 moves C1 on d1–d3
				// and C3 on c-tables, and c = 0 moves C1 on d4–d6 and C2 on e-tables.
				if (Move.c == 1)
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.d1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.d2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.d3, this.Point);
						Step.step(this.C3, Move.t, loadArray2.c3, this.Point);
						break;
					}
				}
				else
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.d4, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.e1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.e2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.d5, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.e2, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.e1, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.d6, this.Point);
						Step.step(this.C2, Move.t, loadArray2.e3, this.Point);
						break;
					}
				}
			}
			else if (Move.beginx1 == 0f && Move.beginx2 == -Move.x)
			{
				// Like the branch above with C2 and C3 exchanged. Any other start layout after
				// round 5 moves nothing.
				if (Move.c == 1)
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.d1, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.d2, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C2, Move.t, loadArray2.c1, this.Point);
						}
						else
						{
							Step.step(this.C2, Move.t, loadArray2.c2, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.d3, this.Point);
						Step.step(this.C2, Move.t, loadArray2.c3, this.Point);
						break;
					}
				}
				else
				{
					switch (Move.a)
					{
					case 0:
						Step.step(this.C1, Move.t, loadArray2.d4, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.e1, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.e2, this.Point);
						}
						break;
					case 1:
						Step.step(this.C1, Move.t, loadArray2.d5, this.Point);
						if (Move.b == 0)
						{
							Step.step(this.C3, Move.t, loadArray2.e2, this.Point);
						}
						else
						{
							Step.step(this.C3, Move.t, loadArray2.e1, this.Point);
						}
						break;
					case 2:
						Step.step(this.C1, Move.t, loadArray2.d6, this.Point);
						Step.step(this.C3, Move.t, loadArray2.e3, this.Point);
						break;
					}
				}
			}
		}
	}
}
