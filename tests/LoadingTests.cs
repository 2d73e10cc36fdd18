/*
 * Checks the loading screen's balls: the first ball landing on the object tagged LoadingFloor
 * starts the other two one after the other, and a started ball bounces only off that floor. Both
 * tests call the trigger handlers directly through SendMessage. The scene is rebuilt for each
 * test, because xUnit makes a new instance per test.
 */
using UnityEngine;
using Xunit;

// The stand-in's clock and player loop are static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
	private Collider2D _floor;
	private Collider2D _wall;
	private Rigidbody2D[] _balls = new Rigidbody2D[3];
	private LoadingDelay _delay;

	public LoadingTests()
	{
		Engine.Reset();
		GameObject floor = new GameObject("Floor");
		floor.tag = "LoadingFloor";
		floor.transform.position = new Vector3(0, -300, 0);
		_floor = floor.AddComponent<Collider2D>();
		_wall = new GameObject("Wall").AddComponent<Collider2D>();
		for (int i = 0; i < 3; i++)
		{
			_balls[i] = new GameObject("Sphere" + (i + 1)).AddComponent<Rigidbody2D>();
			// The first ball has no LoadingBall, so AssertStarted works only for balls 1 and 2.
			if (i > 0) _balls[i].gameObject.AddComponent<LoadingBall>();
		}
		_delay = _balls[0].gameObject.AddComponent<LoadingDelay>();
		_delay.Sphere2 = _balls[1];
		_delay.Sphere3 = _balls[2];
		Engine.Step(0.01f);
	}

	private static void Steps(int count)
	{
		for (int i = 0; i < count; i++) Engine.Step(0.01f);
	}

	private void AssertStarted(int ball, bool started)
	{
		Assert.Equal(started, _balls[ball].GetComponent<LoadingBall>().Started);
		if (started)
		{
			// A started ball has gravityScale 100 and is launched straight up at 240.
			Assert.Equal(100, _balls[ball].gravityScale);
			Assert.Equal(new Vector2(0, 240), _balls[ball].velocity);
		}
	}

	[Fact]
	public void FirstLandingStartsTheOtherBallsLaterAndOnlyOnce()
	{
		_delay.gameObject.SendMessage("OnTriggerEnter2D", _wall);
		Steps(30);
		AssertStarted(1, false);

		// Ball 2 starts after the 11th 0.01 s step but not the 10th, and ball 3 after 11 more
		// steps.
		_delay.gameObject.SendMessage("OnTriggerEnter2D", _floor);
		Steps(10);
		AssertStarted(1, false);
		Steps(1);
		AssertStarted(1, true);
		AssertStarted(2, false);
		Steps(11);
		AssertStarted(2, true);

		// Setting -400 marks the balls; a second landing that restarted them would put them back
		// to 240.
		_balls[1].velocity = new Vector2(0, -400);
		_balls[2].velocity = new Vector2(0, -400);
		_delay.gameObject.SendMessage("OnTriggerEnter2D", _floor);
		Steps(30);
		Assert.Equal(-400, _balls[1].velocity.y);
		Assert.Equal(-400, _balls[2].velocity.y);
	}

	[Fact]
	public void OnlyAStartedBallBouncesAndOnlyOffTheFloor()
	{
		LoadingBall ball = _balls[1].GetComponent<LoadingBall>();
		// The first floor trigger comes before Started is set and the wall trigger after it, so
		// neither may move the ball.
		ball.transform.position = new Vector3(5, -310, 0);
		_balls[1].velocity = new Vector2(0, -400);
		ball.gameObject.SendMessage("OnTriggerEnter2D", _floor);
		ball.Started = true;
		ball.gameObject.SendMessage("OnTriggerEnter2D", _wall);
		Assert.Equal(new Vector3(5, -310, 0), ball.transform.position);
		Assert.Equal(-400, _balls[1].velocity.y);

		ball.gameObject.SendMessage("OnTriggerEnter2D", _floor);
		// y moves from -310 to -242, 58 above the floor at -300; x stays 5.
		Assert.Equal(new Vector3(5, -242, 0), ball.transform.position);
		Assert.Equal(new Vector2(0, 240), _balls[1].velocity);
	}
}
