/*
 * Drives the example's Scene with the same text commands the program reads, and checks both what
 * it prints and the game's static fields such as clickCan.round and Move.t. Fresh builds a scene
 * and sends "again" to reset state left by earlier tests. Started and PlayTo then move it ahead by
 * whole rounds with fixed waits. Run swaps Console.Out for a StringWriter, so each call returns
 * everything its commands printed. The state is static, so these tests rely on the assembly-wide
 * setting in RuleTests.cs that runs them one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test builds the example's scene and drives it with the example's own commands.
public class GameTests
{
	/// <summary>
	/// A scene, and a new game begun with "again", since the game's static state outlives a scene.
	/// </summary>
	private static Scene Fresh(params string[] commands)
	{
		Scene scene = new Scene();
		scene.Run("again");
		Run(scene, commands);
		return scene;
	}

	/// <summary>
	/// Waits out the start and takes the first tap: round 0.
	/// </summary>
	private static Scene Started()
	{
		// A wait of 1.1 s is 66 frames, the same total after which the first test sees a tap
		// taken.
		return Fresh("wait 1.1", "tap 1", "wait 0.5");
	}

	/// <summary>
	/// Waits for the shuffle, then takes correct taps up to the round.
	/// </summary>
	private static void PlayTo(Scene scene, int round)
	{
		// Counts on from the current round, so a scene already at or past the round plays nothing.
		// Each pass is 72 frames for the shuffle, a tap on can 1, then 54 frames.
		for (int i = clickCan.round; i < round; i++)
		{
			Run(scene, "wait 1.2", "tap 1", "wait 0.9");
		}
	}

	private static string Run(Scene scene, params string[] commands)
	{
		// Output is captured only between these two SetOut calls.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		foreach (string command in commands)
		{
			scene.Run(command);
		}
		Console.SetOut(console);
		return printed.ToString();
	}

	[Fact]
	public void TheFirstTapIsTakenOnlyAfterTheWaitAndStartsRoundZero()
	{
		// The first tap comes after 0.5 s, before taps are taken, so nothing begins and Can1 stays
		// at y 0.
		Scene scene = Fresh("wait 0.5", "tap 1", "wait 0.6");
		Assert.False(clickCan.begin);
		Assert.Equal(0, scene.Can1.localPosition.y);

		Run(scene, "tap 1", "wait 0.5");
		Assert.True(clickCan.begin);
		Assert.Equal(0, clickCan.round);
		Assert.Equal("   0", scene.pic_score.text);
		Run(scene, "wait 0.2");
		Assert.NotEqual(new Vector3(-882, 0, 0), scene.C1.localPosition);
	}

	[Fact]
	public void ACorrectTapAfterTheShuffleScoresAndSpeedsUp()
	{
		Scene scene = Started();
		Run(scene, "wait 1.2", "tap 1", "wait 0.9");
		Assert.Equal(1, clickCan.round);
		Assert.Equal("   1", scene.pic_score.text);
		Assert.Equal(882, Move.beginx1);
		Assert.NotEqual(new Vector3(882, 0, 0), scene.C1.localPosition);

		// Round is set directly to jump ahead. The next correct tap scores round plus one, here 7,
		// and t0 becomes 2 times t1; after round 22 it is 5.5 times t1.
		clickCan.round = 6;
		Run(scene, "wait 1.2", "tap 1", "wait 0.9");
		Assert.Equal("   7", scene.pic_score.text);
		Assert.Equal(Move.t1 * 2.0f, Move.t0);

		clickCan.round = 22;
		Run(scene, "wait 1.2", "tap 1", "wait 0.9");
		Assert.Equal(Move.t1 * 5.5f, Move.t0);
	}

	[Fact]
	public void TheThirdCanJoinsAfterRoundFiveAndAPairMovesInRoundSix()
	{
		Scene scene = Started();
		PlayTo(scene, 5);
		Assert.False(scene.C3.gameObject.activeSelf);
		Run(scene, "wait 1.2");
		Assert.True(scene.C3.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, 0, 0), scene.C3.localPosition);

		Transform[] C = { scene.C1, scene.C2, scene.C3 };
		Vector3[] before = C.Select(c => c.localPosition).ToArray();
		Run(scene, "tap 1", "wait 1.1");
		Assert.Equal(6, clickCan.round);
		// Exactly two of the three cans moved during round 6's shuffle. Two seconds later all
		// three sit at x -882, 0 and 882, in some order.
		Assert.Equal(2, Enumerable.Range(0, 3).Count(i => !C[i].localPosition.Equals(before[i])));
		Run(scene, "wait 2");
		Assert.Equal(new float[] { -882, 0, 882 }, C.Select(c => c.localPosition.x).OrderBy(x => x));
		Assert.All(C, c => Assert.Equal(0, c.localPosition.y));
	}

	[Fact]
	public void AWrongTapOrCanThreeEndsTheGameAndTheBestScoreIsKept()
	{
		Scene scene = Started();
		PlayTo(scene, 6);
		// C3 has been active since round 5, and a tap on can 3 ends the game.
		Run(scene, "wait 1.2", "tap 3", "wait 1");
		Assert.True(scene.over.activeSelf);
		Assert.True(scene.but_exit.activeSelf);
		Assert.False(scene.but_pause.activeSelf);
		Assert.Equal("   6", scene.over_score.text);
		// PlayerPrefs lasts for the whole run, so the best score may come from an earlier test;
		// only a lower bound is checked.
		int best = PlayerPrefs.GetInt("best_score");
		Assert.True(best >= 6);
		Assert.Equal("   " + best, scene.over_best.text);

		Run(scene, "again", "wait 1.1", "tap 2", "wait 0.6");
		Assert.False(scene.over.activeSelf);
		Assert.True(clickCan.begin);
		Assert.Equal(0, clickCan.round);

		// A tap on can 2 in round 0 ends the game with score 0, and the best score stays as it
		// was.
		Run(scene, "wait 1.2", "tap 2", "wait 1");
		Assert.True(scene.over.activeSelf);
		Assert.Equal("   0", scene.over_score.text);
		Assert.Equal("   " + best, scene.over_best.text);
	}

	[Fact]
	public void PauseStopsTheCansAndContinueRestartsThem()
	{
		Scene scene = Started();
		Run(scene, "wait 0.3", "pause");
		// Move.t is read after the pause and must not change during the next 30 frames.
		float t = Move.t;
		Run(scene, "wait 0.5");
		Assert.Equal(t, Move.t);
		Assert.True(scene.pause.activeSelf);
		Assert.False(scene.but_pause.activeSelf);
		Assert.Equal("   0", scene.pause_socre.text);
		Assert.Equal("   " + PlayerPrefs.GetInt("best_score"), scene.pause_best.text);

		Run(scene, "continue", "wait 0.5");
		Assert.False(scene.pause.activeSelf);
		Assert.True(scene.but_pause.activeSelf);
		// After continue, the speed is back at t1 and t moves again.
		Assert.Equal(Move.t1, Move.t0);
		Assert.True(Move.t > t);
	}

	[Fact]
	public void AgainStartsANewGameAfterANewWait()
	{
		Scene scene = Started();
		PlayTo(scene, 6);
		Run(scene, "wait 1.2", "tap 2", "wait 1", "again");
		Assert.Equal(0, clickCan.round);
		Assert.Equal("   0", scene.pic_score.text);
		Assert.False(scene.over.activeSelf);
		Assert.False(scene.C3.gameObject.activeSelf);
		Assert.Equal(new Vector3(-882, 0, 0), scene.C1.localPosition);
		Assert.Equal(new Vector3(882, 0, 0), scene.C2.localPosition);

		Run(scene, "wait 0.5", "tap 1", "wait 0.6");
		Assert.False(clickCan.begin);
		Run(scene, "tap 1", "wait 0.5");
		Assert.True(clickCan.begin);
	}

	[Fact]
	public void ExitAsksTheSdkAndQuits()
	{
		Scene scene = Fresh();
		Assert.Contains("PaymentJoy.exitGame", Run(scene, "exit"));
		Assert.True(scene.quit);
	}

	[Fact]
	public void TheSdkScreenShowsUnpaidResults()
	{
		Scene scene = Fresh();
		Assert.Contains("isMusic : True", Run(scene, "gui"));
		Assert.Contains("result :   resultCode:2  charge_index:2  result:2", Run(scene, "click do ChargeIndex 2", "gui"));
		Assert.Contains("result :   resultCode:2  charge_index:3  result:2", Run(scene, "click gift ExchangeGift", "gui"));
		// handleResult needs three comma-separated fields; with two, it throws.
		Assert.Throws<IndexOutOfRangeException>(() => scene.demo.handleResult("1,2"));

		// Escape, held down for a single frame, is enough to quit.
		Run(scene, "key Escape");
		Assert.True(scene.quit);
	}
}
