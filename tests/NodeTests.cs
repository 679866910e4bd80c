using UnityEngine;
using Xunit;

public class NodeTests : SceneTest
{
	[Fact]
	public void ActiveSwitchesHierarchyAndRenderersWithItsWindow()
	{
		Active active = Node<Active>(1, 2);
		Renderer part = Child(active.gameObject);
		Awake();
		Play(1.5f);
		Assert.True(active.gameObject.activeSelf && part.gameObject.activeSelf && part.enabled);
		Play(2);
		Assert.False(active.gameObject.activeSelf || part.gameObject.activeSelf || part.enabled);
	}

	[Fact]
	public void ActiveQueuedLeavesRenderersAsTheyAre()
	{
		ActiveQueued queued = Node<ActiveQueued>(1, 2);
		Renderer part = Child(queued.gameObject);
		part.enabled = false;
		Awake();
		Play(1.5f);
		Assert.True(queued.gameObject.activeSelf && part.gameObject.activeSelf);
		Assert.False(part.enabled);
		part.enabled = true;
		Play(2);
		Assert.False(queued.gameObject.activeSelf || part.gameObject.activeSelf);
		Assert.True(part.enabled);
	}

	[Fact]
	public void VisibleSwitchesOnlyRenderers()
	{
		Visible visible = Node<Visible>(1, 2);
		Renderer part = Child(visible.gameObject);
		Awake();
		Assert.False(part.enabled);
		part.gameObject.SetActive(false);
		Play(1.5f);
		Assert.True(part.enabled);
		Play(2);
		Assert.False(part.enabled);
		Assert.True(visible.gameObject.activeSelf && !part.gameObject.activeSelf);
	}

	[Fact]
	public void ShotCutsTheCameraDirectly()
	{
		Shot shot = Node<Shot>(1, 2);
		Awake();
		Assert.False(shot.camera.enabled);
		Timeline.Update(1);
		Assert.True(shot.camera.enabled);
		Timeline.Update(2);
		Assert.False(shot.camera.enabled);
	}

	static string Pose(Transform t)
	{
		return t.localPosition + " " + t.localRotation + " " + t.localScale;
	}

	[Fact]
	public void SimpleAnimationHoldsTheEndKeysAndInterpolatesBetween()
	{
		SimpleAnimation animation = Node<SimpleAnimation>(0, 10);
		animation.keys = new[] { Key(0.6f, 10, 270, 3), Key(0.2f, 0, 0, 1) };
		Awake(animation);
		Play(1);
		Assert.Equal("(0.00, 0.00, 0.00) (0.00, 0.00, 0.00, 1.00) (1.00, 1.00, 1.00)", Pose(animation.transform));
		Play(4);
		Assert.Equal("(5.00, 0.00, 0.00) (0.00, -0.38, 0.00, 0.92) (2.00, 2.00, 2.00)", Pose(animation.transform));
		Play(8);
		Assert.Equal("(10.00, 0.00, 0.00) (0.00, 0.71, 0.00, -0.71) (3.00, 3.00, 3.00)", Pose(animation.transform));
	}

	static FadeGammaShaderAnimation Fade(float start, float end, params float[] timesAndValues)
	{
		FadeGammaShaderAnimation fade = Node<FadeGammaShaderAnimation>(start, end);
		fade.destination = new Material();
		fade.keys = new FadeGammaShaderAnimation.FloatKey[timesAndValues.Length / 2];
		for (int i = 0; i < fade.keys.Length; i++)
			fade.keys[i] = new FadeGammaShaderAnimation.FloatKey { time = timesAndValues[2 * i], value = timesAndValues[2 * i + 1] };
		return fade;
	}

	[Fact]
	public void FadeHoldsTheEndKeysInterpolatesBetweenAndEntersAtTheFirst()
	{
		FadeGammaShaderAnimation fade = Fade(0, 8, 0.5f, 0, 0.25f, 1);
		Awake(fade, Fade(0, 8));
		Assert.Equal(0, fade.destination.GetFloat("_Mult"));
		Play(1);
		Assert.Equal(1, fade.destination.GetFloat("_Mult"));
		Play(3);
		Assert.Equal(0.5f, fade.destination.GetFloat("_Mult"));
		Play(6);
		Assert.Equal(0, fade.destination.GetFloat("_Mult"));
		fade.Enter();
		Assert.Equal(1, fade.destination.GetFloat("_Mult"));
		Play(9);
		Assert.Equal(0, fade.destination.GetFloat("_Mult"));
	}

	[Fact]
	public void WithoutTimeAsParameterKeyTimesAreSeconds()
	{
		SimpleAnimation animation = Node<SimpleAnimation>(0, 10);
		animation.timeAsParameter = false;
		animation.keys = new[] { Key(2, 0, 0, 1), Key(6, 10, 90, 3) };
		FadeGammaShaderAnimation fade = Fade(0, 10, 2, 0, 6, 1);
		fade.timeAsParameter = false;
		Awake(animation, fade);
		Play(4);
		Assert.Equal(new Vector3(5, 0, 0), animation.transform.localPosition);
		Assert.Equal(0.5f, fade.destination.GetFloat("_Mult"));
	}

	[Fact]
	public void ImageEffectPushesItsPropertiesThenBlitsThroughTheMaterial()
	{
		Material mtl = new Material();
		mtl.SetFloat("_Mult", 0.5f);
		ImageEffect effect = Effect(mtl, "_Gamma", 2.2f);
		RenderTexture src = new RenderTexture();
		RenderTexture dst = new RenderTexture();
		effect.gameObject.SendMessage("OnRenderImage", src, dst);
		Assert.Same(src, dst.drawnFrom);
		Assert.Same(mtl, dst.drawnWith);
		Assert.Equal(2.2f, dst.drawnFloats["_Gamma"]);
		Assert.Equal(0.5f, dst.drawnFloats["_Mult"]);
	}
}
