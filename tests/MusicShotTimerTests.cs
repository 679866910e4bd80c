using UnityEngine;
using Xunit;

public class MusicShotTimerTests : SceneTest
{
	[Fact]
	public void AwakeTurnsEveryNodeOffAndLateUpdateFollowsTheMusic()
	{
		Active active = Node<Active>(1, 2);
		Renderer part = Child(active.gameObject);
		ActiveQueued inactive = Node<ActiveQueued>(1, 2);
		inactive.gameObject.SetActive(false);
		Visible hidden = Node<Visible>(0, 9);
		hidden.hideFlags = HideFlags.HideInHierarchy;
		Timeline.nodes.Add(hidden);

		Awake();

		Assert.Equal(new TimedNode[] { active, inactive }, Timeline.nodes);
		Assert.False(active.gameObject.activeSelf || part.gameObject.activeSelf || part.enabled);
		Assert.True(timer.GetComponent<AudioSource>().isPlaying);
		Assert.False(Screen.showCursor);

		Play(1.5f);
		Assert.True(active.gameObject.activeSelf && part.enabled && inactive.gameObject.activeSelf);
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void MusicEndingQuits()
	{
		Awake();
		timer.GetComponent<AudioSource>().Stop();
		Play(1);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void EscapeQuits()
	{
		Awake();
		Input.SetKey(KeyCode.Escape, true);
		Play(1);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void OutsidePlayModeTheSceneShowsTheMusicPositionAndQuitIsIgnored()
	{
		Application.isPlaying = false;
		SimpleAnimation animation = Node<SimpleAnimation>(1, 2);
		animation.keys = new[] { Key(1, 10, 0, 1), Key(0, 0, 0, 1) };
		Material mtl = new Material();
		ImageEffect effect = Effect(mtl, "_Gamma", 2);
		RenderTexture dst = new RenderTexture();

		Awake(animation);
		Play(1.5f);
		effect.gameObject.SendMessage("OnRenderImage", new RenderTexture(), dst);

		Assert.False(timer.GetComponent<AudioSource>().isPlaying);
		Assert.False(Application.quitRequested);
		Assert.Equal(new Vector3(5, 0, 0), animation.transform.localPosition);
		Assert.Same(mtl, dst.drawnWith);
	}
}
