using UnityEngine;
using Xunit;

public class TimelineTests : SceneTest
{
	[Fact]
	public void ANodeIsEnteredOnceAppliedInItsWindowAndLeftOnce()
	{
		Probe probe = Node<Probe>(1, 2);
		Timeline.nodes.Add(probe);
		foreach (float time in new[] { 0.5f, 1, 1.5f, 2, 3 })
			Timeline.Update(time);
		Assert.Equal(new[] { "Enter", "Apply 1", "Apply 1.5", "Leave False" }, probe.log);
	}

	[Fact]
	public void ANodeRegistersOnceAndRemovesItselfOnQuitOrDestroy()
	{
		Probe quitting = Node<Probe>(0, 1);
		Probe destroyed = Node<Probe>(0, 1);
		quitting.OnCreate();
		quitting.OnCreate();
		destroyed.OnCreate();
		Assert.Equal(new TimedNode[] { quitting, destroyed }, Timeline.nodes);
		Assert.Equal(new[] { "Leave False", "Leave False" }, quitting.log);

		quitting.gameObject.SendMessage("OnApplicationQuit");
		destroyed.gameObject.SendMessage("OnDestroy");
		Assert.Empty(Timeline.nodes);
	}
}
