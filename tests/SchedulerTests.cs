using System.Linq;
using UnityEngine;
using Xunit;

public class SchedulerTests : SceneTest
{
	[Fact]
	public void QueuedChangesLandOnTheNextUpdate()
	{
		GameObject on = new GameObject("on");
		GameObject off = new GameObject("off");
		on.SetActive(false);
		Camera enabled = on.AddComponent<Camera>();
		Renderer shown = on.AddComponent<Renderer>();
		enabled.enabled = shown.enabled = false;
		Camera disabled = off.AddComponent<Camera>();
		Renderer hidden = off.AddComponent<Renderer>();

		Scheduler.Activate(on.transform);
		Scheduler.Enable(enabled);
		Scheduler.EnableRenderers(on);
		Scheduler.Deactivate(off.transform);
		Scheduler.Disable(disabled);
		Scheduler.DisableRenderers(off);
		Assert.False(on.activeSelf || enabled.enabled || shown.enabled);
		Assert.True(off.activeSelf && disabled.enabled && hidden.enabled);

		Scheduler.Update();
		Assert.True(on.activeSelf && enabled.enabled && shown.enabled);
		Assert.False(off.activeSelf || disabled.enabled || hidden.enabled);
	}

	static GameObject Tree(bool active)
	{
		GameObject parent = new GameObject("parent");
		for (int i = 0; i < 24; i++)
			Child(parent).gameObject.AddComponent<Camera>();
		foreach (Transform t in parent.transform)
			t.gameObject.SetActive(active);
		parent.SetActive(active);
		return parent;
	}

	/// <summary>
	/// The children's active states in order, then the parent's.
	/// </summary>
	static string States(GameObject parent)
	{
		return string.Concat(parent.GetComponentsInChildren<Renderer>(true).Select(r => r.gameObject.activeSelf ? "1" : "0")) + "|" + (parent.activeSelf ? "1" : "0");
	}

	[Fact]
	public void EachDirectionChangesTwentyObjectsAnUpdateChildrenBeforeTheirParent()
	{
		GameObject rising = Tree(false);
		GameObject falling = Tree(true);
		Scheduler.Activate(rising.transform);
		Scheduler.Deactivate(falling.transform);
		Scheduler.DisableRenderers(falling);
		foreach (Camera camera in falling.GetComponentsInChildren<Camera>())
			Scheduler.Disable(camera);

		Scheduler.Update();
		Assert.Equal(new string('1', 20) + "0000|0", States(rising));
		Assert.Equal(new string('0', 20) + "1111|1", States(falling));
		Assert.All(falling.GetComponentsInChildren<Renderer>(true), r => Assert.False(r.enabled));
		Assert.All(falling.GetComponentsInChildren<Camera>(true), c => Assert.False(c.enabled));

		Scheduler.Update();
		Assert.Equal(new string('1', 24) + "|1", States(rising));
		Assert.Equal(new string('0', 24) + "|0", States(falling));
	}

	[Fact]
	public void DeactivationRunsAfterActivationButALaterActivationDropsLeftoverDeactivations()
	{
		GameObject target = new GameObject("target");
		Scheduler.Activate(target.transform);
		Scheduler.Deactivate(target.transform);
		Scheduler.Update();
		Assert.False(target.activeSelf);

		GameObject tree = Tree(true);
		Scheduler.Deactivate(tree.transform);
		Scheduler.Update();
		Scheduler.Activate(tree.transform, false);
		Scheduler.Update();
		Assert.Equal(new string('0', 24) + "|1", States(tree));
	}
}
