using UnityEngine;
using Xunit;

// The game keeps its state in static fields, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
	[Theory]
	[InlineData(new[] { 3, 0, 2, 5 }, 0.5f, -882f, 150f)]  // the first leg keeps x: full speed
	[InlineData(new[] { 3, 5, -1, -1 }, 1.5f, 0f, 0f)]     // its ends mirror in x: a third of the speed
	[InlineData(new[] { 3, 4, -1, -1 }, 1.5f, -441f, 0f)]  // one end at x = 0: a third of the speed
	[InlineData(new[] { 3, 0, 2, 5 }, 1.5f, 0f, 300f)]     // the second leg
	[InlineData(new[] { 3, 5, -1, -1 }, 9f, 882f, 0f)]     // -1 ends the path, and its end is held
	[InlineData(new[] { 3, 0, 2, 5 }, 9f, 882f, 0f)]       // the last end is held
	[InlineData(new[] { 3, 0, 2, 5 }, -1f, -882f, 0f)]     // so is the first
	public void StepFollowsThePathAtItsSpeed(int[] path, float t, float x, float y)
	{
		Transform C = new GameObject("C").transform;
		Step.step(C, t, path, new Scene().Point);
		Assert.Equal(x, C.localPosition.x, 2);
		Assert.Equal(y, C.localPosition.y, 2);
	}

	[Fact]
	public void BeforeAGameBeginsTFollowsTheWait()
	{
		clickCan.begin = false;
		Auto.tim = 0;
		Move.t1 = 0.05f;
		for (int i = 0; i < 63; i++)
		{
			Auto.atuoAdd(null, null, null);
		}
		Assert.True(Move.t > 3.1f);
		Assert.Equal(Auto.tim, Move.t);

		clickCan.begin = true;
		Move.t = 1;
		Auto.atuoAdd(null, null, null);
		Assert.Equal(1, Move.t);
	}

	[Fact]
	public void TheThirdCanJoinsOnceAfterRoundFiveIsShuffled()
	{
		Transform C3 = new GameObject("C3").transform;
		C3.localPosition = new Vector3(1000, -1000, 0);
		C3.gameObject.SetActive(false);
		Auto.num = 0;
		clickCan.round = 5;
		Move.t = 2.9f;
		Auto.atuoMove(null, null, C3);
		Assert.False(C3.gameObject.activeSelf);

		Move.t = 3.2f;
		Auto.atuoMove(null, null, C3);
		Assert.True(C3.gameObject.activeSelf);
		Assert.Equal(0, C3.localPosition.x);

		C3.localPosition = new Vector3(882, 0, 0);
		Auto.atuoMove(null, null, C3);
		Assert.Equal(882, C3.localPosition.x);

		Auto.num = 0;
		clickCan.round = 4;
		C3.gameObject.SetActive(false);
		Auto.atuoMove(null, null, C3);
		Assert.False(C3.gameObject.activeSelf);
	}
}
