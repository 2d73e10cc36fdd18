/*
 * Checks that SinusMod.Hit sets the shader float _Mod to 3, which each 0.02 s step then multiplies
 * by 0.99 while it is above 1. From 3 this takes about 110 steps and leaves a value just under 1,
 * which then holds.
 */
using UnityEngine;
using Xunit;

public class SinusModTests
{
	[Fact]
	public void HitRaisesTheModToThreeThenItFallsOnePercentAStepDownToOne()
	{
		Engine.Reset();
		GameObject go = new GameObject("Sinus");
		go.AddComponent<MeshRenderer>();
		go.AddComponent<SinusMod>();
		Engine.Step(0.02f);
		SinusMod.Hit();
		Material material = go.GetComponent<Renderer>().material;
		float last = 3;
		for (int i = 0; i < 200; i++)
		{
			Engine.Step(0.02f);
			float mod = material.GetFloat("_Mod");
			Assert.Equal(last > 1 ? last * 0.99f : last, mod);
			last = mod;
		}
		Assert.InRange(last, 0.99f, 1);
	}
}
