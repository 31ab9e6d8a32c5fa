using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The player loop is static, as Unity's is: tests that drive it share one collection and so run one at a time.
	[Collection("PlayerLoop")]
	public class PlayerLoopTests
	{
		[Fact]
		public void AlphaTweenReachesTargetAfterDurationOnLoopClock()
		{
			// This frame is run first so that deltaTime is 0.05 when DoAlpha starts.
			PlayerLoop.RunFrame(0.05f);
			GameObject go = new GameObject("Fader");
			CanvasGroupAlphaTween tween = go.AddComponent<CanvasGroupAlphaTween>();
			// The coroutine's first step runs at once and counts the current frame's deltaTime, as in Unity.
			tween.DoAlpha(0f, 1f, 0.2f);
			CanvasGroup group = go.GetComponent<CanvasGroup>();
			Assert.NotNull(group);

			PlayerLoop.RunFrame(0.05f);
			PlayerLoop.RunFrame(0.05f);
			// The first step counts 0.05 and two more frames add 0.1, which is 0.15 of 0.2 and
			// gives an alpha of 0.75.
			Assert.InRange(group.alpha, 0.7f, 0.8f);

			PlayerLoop.RunFrame(0.05f);
			PlayerLoop.RunFrame(0.05f);
			Assert.Equal(1f, group.alpha);
			Object.Destroy(go);
			// The extra frame lets the destroy take effect before the next test, because the loop
			// is shared.
			PlayerLoop.RunFrame(0.05f);
		}

		[Fact]
		public void HostInputWaitsOnTheLoopClockAndEndsAtQuit()
		{
			float start = Time.time;
			new Host.InputRunner(new StringReader("wait 0.5\nquit\n"), false).Run(null);
			// The upper bound of 1 leaves room for the frames that overshoot the wait.
			Assert.InRange(Time.time - start, 0.5f, 1f);
		}
	}
}
