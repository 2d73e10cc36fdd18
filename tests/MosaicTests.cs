/*
 * Checks two triangle mosaics. The plain one recolours its 39 by 39 grid over time. The bounce
 * variant also scrolls its material's texture and drifts a background Image's colour. Each
 * triangle has three unshared vertices, so its colour is read from every third vertex.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MosaicTests
{
	public MosaicTests()
	{
		Engine.Reset();
	}

	// Every triangle of the 39 x 39 grid has one opaque colour on its three vertices.
	private static void AssertColoured(Color32[] colors)
	{
		// 39 × 39 cells of two triangles each give 3042 triangles.
		for (int t = 0; t < 39 * 39 * 2; t++)
		{
			Assert.Equal(255, colors[t * 3].a);
			Assert.Equal(colors[t * 3], colors[t * 3 + 1]);
			Assert.Equal(colors[t * 3], colors[t * 3 + 2]);
		}
	}

	[Fact]
	public void MosaicColoursEveryTriangleAndRecoloursTheGridEachSecond()
	{
		GameObject go = new GameObject("Mosaic");
		go.AddComponent<SingleTriangleMosaic>();
		Engine.Step(0.1f);
		Mesh mesh = go.GetComponent<MeshFilter>().mesh;
		Color32[] before = mesh.colors32;
		AssertColoured(before);

		// Ten more 0.1 s steps make one second. More than 3000 of the 3042 triangles must differ,
		// leaving room for a few that draw the same colour again.
		for (int i = 0; i < 10; i++) Engine.Step(0.1f);
		Color32[] after = mesh.colors32;
		AssertColoured(after);
		int changed = 0;
		for (int t = 0; t < 39 * 39 * 2; t++)
		{
			if (!before[t * 3].Equals(after[t * 3])) changed++;
		}
		Assert.True(changed > 3000, changed + " triangles changed");
	}

	private static SingleTriangleMosaicBounce Bounce(Image bg)
	{
		SingleTriangleMosaicBounce bounce = new GameObject("Mosaic").AddComponent<SingleTriangleMosaicBounce>();
		bounce.BG = bg;
		return bounce;
	}

	[Fact]
	public void BounceColoursEveryTriangleAndScrollsItsTextureATexelEveryHalfSecond()
	{
		SingleTriangleMosaicBounce bounce = Bounce(new GameObject("BG").AddComponent<Image>());
		Material material = bounce.GetComponent<Renderer>().material;
		// Expected offsets in 1/512 units after each 0.25 s step: the offset grows by one at 0.5,
		// 1.0 and 1.5 s and holds in between.
		float[] texels = { 0, 1, 1, 2, 2, 3 };
		for (int i = 0; i < texels.Length; i++)
		{
			Engine.Step(0.25f);
			Assert.Equal(new Vector2(texels[i] / 512, texels[i] / 512), material.mainTextureOffset);
		}
		AssertColoured(bounce.GetComponent<MeshFilter>().mesh.colors32);
	}

	[Fact]
	public void BounceBackgroundDriftsWithinItsBrightnessAndSaturation()
	{
		Image bg = new GameObject("BG").AddComponent<Image>();
		Bounce(bg);
		// Six seconds pass unchecked, then 24 s of steps are checked.
		for (int i = 0; i < 60; i++) Engine.Step(0.1f);
		for (int i = 0; i < 240; i++)
		{
			Engine.Step(0.1f);
			Color c = bg.color;
			float max = Math.Max(c.r, Math.Max(c.g, c.b));
			float min = Math.Min(c.r, Math.Min(c.g, c.b));
			// max is the HSV value and (max - min) / max the saturation; each bound has 0.01
			// slack.
			Assert.InRange(max, 0.15f - 0.01f, 0.37f + 0.01f);
			Assert.InRange((max - min) / max, 0.4f - 0.01f, 0.47f + 0.01f);
			Assert.Equal(1, c.a);
		}
	}
}
