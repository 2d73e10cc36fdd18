/*
 * Checks a platform that rises with its bar when a level loads, moves up and down at higher
 * levels, sways about z, and returns to rest on Reset. The constructor nests Level, the platform,
 * and its Bar and Circle children. It wires VerticalBar to the bar's StepTransform and the circle
 * to the bar, then steps once before each test.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MotionTests
{
	private GameObject _platform;
	private VerticalBar _verticalBar;
	private GameObject _bar;
	private GameObject _circle;

	public MotionTests()
	{
		Engine.Reset();
		GameObject level = new GameObject("Level");
		// With the level at y -505, the platform's world y of -100 at level 0 means a local y of
		// 405.
		level.transform.position = new Vector3(800, -505, 0);
		_platform = new GameObject("VerticalBar");
		_platform.transform.parent = level.transform;
		_verticalBar = _platform.AddComponent<VerticalBar>();
		_platform.AddComponent<MovingPlatform>();
		_platform.AddComponent<ZRotate>();
		_bar = new GameObject("Bar");
		_bar.transform.parent = _platform.transform;
		_verticalBar.Bar = _bar.AddComponent<StepTransform>();
		_verticalBar.Bar.TargetScale = Vector3.one;
		_circle = new GameObject("Circle");
		_circle.transform.parent = _platform.transform;
		_circle.AddComponent<UpperCircle>().Bar = _bar;
		Engine.Step(0.1f);
	}

	private static void Steps(float seconds)
	{
		// Rounds seconds to a whole number of 0.1 s steps, so Steps(0.5f) is 5 steps and Steps(1)
		// is 10, with no step lost to float error.
		for (int i = 0; i < (int)(seconds * 10 + 0.5f); i++) Engine.Step(0.1f);
	}

	private static float Z(GameObject go)
	{
		// eulerAngles reports 0 to 360, so a small negative sway reads just under 360.
		return go.transform.localRotation.eulerAngles.z;
	}

	[Fact]
	public void LevelZeroStepsTheBarToItsTargetsWithTheCircleOnTop()
	{
		_verticalBar.LoadLevel(0);
		Steps(0.1f);
		// After one step the scale is 1.4, part way from 1 to the target 2.25 that is reached
		// within the next second.
		Assert.Equal(1.4f, _bar.transform.localScale.y, 4);
		Steps(1);
		Assert.Equal(new Vector3(0, 50, 0), _bar.transform.localPosition);
		Assert.Equal(new Vector3(1, 2.25f, 1), _bar.transform.localScale);
		Assert.Equal(new Vector3(0, 530, 0), _circle.transform.localPosition);
		Assert.Equal(new Vector3(800, -100, 0), _platform.transform.position);
	}

	[Fact]
	public void LevelsMoveAndSwayTheObjectAndResetStopsBoth()
	{
		_verticalBar.LoadLevel(0);
		for (int l = 1; l <= 3; l++) _verticalBar.LevelUp();
		Steps(1);
		// The platform falls 50 per second from -100 and reaches -350 after 5 s. It is back at
		// -300 a second later, so it has turned around.
		Assert.Equal(new Vector3(800, -150, 0), _platform.transform.position);
		Steps(4);
		Assert.Equal(new Vector3(800, -350, 0), _platform.transform.position);
		Steps(1);
		Assert.Equal(new Vector3(800, -300, 0), _platform.transform.position);

		for (int l = 4; l <= 6; l++) _verticalBar.LevelUp();
		Steps(0.5f);
		Assert.Equal(1, Z(_platform), 3);

		_verticalBar.Reset();
		Steps(1);
		Assert.Equal(0, _verticalBar.Level);
		Assert.Equal(new Vector3(800, -100, 0), _platform.transform.position);
		Assert.Equal(0, Z(_platform));
	}

	[Fact]
	public void SwayAcrossZeroStopsAtBothLimitsAndTurnsBack()
	{
		ZRotate rotate = _platform.GetComponent<ZRotate>();
		rotate.MinRot = 358;
		rotate.MaxRot = 2;
		// The range 358 to 2 wraps through 0. At 2 per second and 0.1 s steps the angle moves 0.2
		// per step.
		rotate.RotSpeed = 2;
		rotate.StartRotating();
		List<float> angles = new List<float>();
		for (int i = 0; i < 300; i++)
		{
			Engine.Step(0.1f);
			angles.Add(Z(_platform));
		}
		int turns = 0;
		for (int i = 0; i < angles.Count; i++)
		{
			Assert.True(angles[i] <= 2 || angles[i] >= 358, "angle " + angles[i]);
			if (i > 0 && (angles[i - 1] == 2 || angles[i - 1] == 358))
			{
				turns++;
				Assert.NotEqual(angles[i - 1], angles[i]);
				// The step after one that ended on a limit lands 0.2 inside it.
				Assert.Equal(angles[i - 1] == 2 ? 1.8f : 358.2f, angles[i], 3);
			}
		}
		// A 4 degree swing takes 20 steps, so 300 steps reach a limit about 15 times.
		Assert.True(turns >= 10);
	}

	[Fact]
	public void StopAtTargetStopsAndResetPutsTheRotationBack()
	{
		ZRotate rotate = _platform.GetComponent<ZRotate>();
		rotate.MaxRot = 30;
		rotate.RotSpeed = 10;
		rotate.StopAtTarget = true;
		rotate.StartRotating();
		// Fifty 1 degree steps would pass 30, but the angle must stop exactly there.
		Steps(5);
		Assert.Equal(30, Z(_platform));
		Assert.False(rotate._rotating);

		rotate.Reset();
		Assert.Equal(Vector3.zero, _platform.transform.rotation.eulerAngles);
	}
}
