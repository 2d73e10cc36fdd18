// Does Unity's part for each scene: builds the GameObjects from the real classes of src/, sets
// their fields as the scene's inspector would, steps the player loop, sends the physics and editor
// messages, and prints what each job did.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene method builds its objects and sets every field before its first Engine.Step, because
/// an added component starts only on the step after it is added, so Start sees the values given
/// here.
/// </summary>
public static class Program
{
	public static void Main()
	{
		LoadingScene();
		SocialScene();
		MosaicScene();
		MosaicBounceScene();
		VerticalBarScene();
		SinusModScene();
		SplinesScene();
	}

	/// <summary>
	/// Engine.Reset drops the components and pending Invokes of the scene before and sets Time back
	/// to 0, so each scene's printed times count from 0; static fields outside Engine, such as
	/// NewtLoader.SocialGamingReady, keep their values.
	/// </summary>
	static void Scene(string name)
	{
		Engine.Reset();
		Console.WriteLine();
		Console.WriteLine("== " + name);
	}

	static GameObject Child(string name, GameObject parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition: the parent setter keeps the world position, so a
		// localPosition set first would be shifted by the parent's position.
		go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		return go;
	}

	static void Steps(float seconds, float deltaTime)
	{
		// The half-step margin absorbs float rounding in t, whichever way it drifts, so the loop
		// runs seconds / deltaTime steps, e.g. exactly 10 for Steps(1f, 0.1f).
		for (float t = 0; t < seconds - deltaTime / 2; t += deltaTime) Engine.Step(deltaTime);
	}

	static void LoadingScene()
	{
		Scene("loading");
		GameObject floor = new GameObject("Floor");
		floor.tag = "LoadingFloor";
		floor.transform.position = new Vector3(0, -300, 0);
		Collider2D floorCollider = floor.AddComponent<Collider2D>();
		Rigidbody2D[] balls = new Rigidbody2D[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject ball = new GameObject("Sphere" + (i + 1));
			ball.transform.position = new Vector3(-100 + 100 * i, 0, 0);
			balls[i] = ball.AddComponent<Rigidbody2D>();
			balls[i].gravityScale = 0;
			// Only Sphere2 and Sphere3 get a LoadingBall; Sphere1 carries the LoadingDelay
			// instead, which is why the loop below checks balls 1 and 2 only.
			if (i > 0) ball.AddComponent<LoadingBall>();
		}
		LoadingDelay delay = balls[0].gameObject.AddComponent<LoadingDelay>();
		delay.Sphere2 = balls[1];
		delay.Sphere3 = balls[2];
		// This step runs Start on the components just added, before the trigger message below
		// reaches them.
		Engine.Step(0.01f);

		Console.WriteLine("t=" + Time.time.ToString("F2") + ": Sphere1 lands on the floor");
		// SendMessage calls OnTriggerEnter2D with the floor's collider on each component of
		// Sphere1 that declares such a one-argument method, as physics would on landing.
		delay.gameObject.SendMessage("OnTriggerEnter2D", floorCollider);
		// shown keeps each ball's start line to one print, and slot 0 stays unused; the 25 steps
		// of 0.01 s end at t=0.02 through t=0.26.
		bool[] shown = new bool[3];
		for (int s = 0; s < 25; s++)
		{
			Engine.Step(0.01f);
			for (int i = 1; i < 3; i++)
			{
				if (!shown[i] && balls[i].GetComponent<LoadingBall>().Started)
				{
					shown[i] = true;
					Console.WriteLine("t=" + Time.time.ToString("F2") + ": " + balls[i].gameObject.name + " started: gravityScale " + balls[i].gravityScale + ", velocity " + balls[i].velocity);
				}
			}
		}

		// Physics' part: Sphere2 falls onto the floor.
		balls[1].transform.position = new Vector3(0, -310, 0);
		balls[1].velocity = new Vector2(0, -400);
		balls[1].gameObject.SendMessage("OnTriggerEnter2D", floorCollider);
		Console.WriteLine("Sphere2 lands: position " + balls[1].transform.position + ", velocity " + balls[1].velocity);

		balls[2].velocity = new Vector2(0, -400);
		delay.gameObject.SendMessage("OnTriggerEnter2D", floorCollider);
		Steps(0.5f, 0.01f);
		Console.WriteLine("Sphere1 lands again; 0.5 s later Sphere3 still falls: velocity " + balls[2].velocity);
	}

	static void SocialScene()
	{
		Scene("social");
		GameObject go = new GameObject("Social");
		ReignSocialGaming reign = go.AddComponent<ReignSocialGaming>();
		SocialManager manager = go.AddComponent<SocialManager>();
		manager.GooglePlaySocialGamingProvider = reign;
		manager.Leaderboards = new SocialGamingLeaderboard[] {
			new SocialGamingLeaderboard { ID = "best_time", Description = "Fastest run", IsAscending = true, IsScoreTime = true, DecimalPlaces = 2 },
			new SocialGamingLeaderboard { ID = "high_score", Description = "Highest score" } };
		manager.Achievements = new SocialGamingAchievement[] {
			new SocialGamingAchievement { ID = "first_win", Description = "Win once" },
			new SocialGamingAchievement { ID = "ten_wins", Description = "Win ten times", IsIncremental = true, Parts = 10 } };
		// Readiness is printed each step because the Reign stub answers its calls only on later
		// steps, and its answering object, created during a step, itself starts on the next one.
		for (int s = 1; s <= 3; s++)
		{
			Engine.Step(0.05f);
			Console.WriteLine("step " + s + ": NewtLoader ready " + NewtLoader.SocialGamingReady);
		}

		Console.WriteLine("One frame reports scores 120 and 90 to high_score and the achievement first_win:");
		SocialManager.ReportScore("high_score", 120);
		SocialManager.ReportScore("high_score", 90);
		SocialManager.ReportAchievement("first_win");
		Steps(1f, 0.05f);

		Console.WriteLine("One frame reports to no_such_board, then 61 to best_time:");
		SocialManager.ReportScore("no_such_board", 5);
		SocialManager.ReportScore("best_time", 61);
		Steps(0.5f, 0.05f);

		SocialManager.ShowLeaderboard("high_score");
		SocialManager.ShowAchievements();
		go.AddComponent<ShowLeaderboard>().Show();
		go.AddComponent<ShowAchievements>().Show();
	}

	/// <summary>
	/// Reads vertices 0, 3, 600 and 603, which the printed text calls cell 0 and cell 100; the mesh
	/// must have colors32 set and at least 604 vertices, or this throws.
	/// </summary>
	static void PrintCells(Mesh mesh, string when)
	{
		Color32[] colors = mesh.colors32;
		Console.WriteLine(when + ": cell 0 " + colors[0] + " " + colors[3] + ", cell 100 " + colors[600] + " " + colors[603]);
	}

	static void MosaicScene()
	{
		Scene("mosaic");
		GameObject go = new GameObject("Mosaic");
		go.AddComponent<SingleTriangleMosaic>();
		Engine.Step(0.1f);
		Mesh mesh = go.GetComponent<MeshFilter>().mesh;
		Console.WriteLine("vertices: " + mesh.vertexCount);
		PrintCells(mesh, "t=0.1");
		Steps(1f, 0.1f);
		PrintCells(mesh, "t=1.1, after the first recolouring");
	}

	static void MosaicBounceScene()
	{
		Scene("mosaic bounce");
		Image bg = new GameObject("BG").AddComponent<Image>();
		GameObject go = new GameObject("Mosaic");
		go.AddComponent<SingleTriangleMosaicBounce>().BG = bg;
		Engine.Step(0.25f);
		Mesh mesh = go.GetComponent<MeshFilter>().mesh;
		Console.WriteLine("vertices: " + mesh.vertexCount);
		PrintCells(mesh, "t=0.25");
		Material material = go.GetComponent<Renderer>().material;
		for (int s = 0; s < 4; s++)
		{
			Console.WriteLine("t=" + Time.time.ToString("F2") + ": texture offset in texels " + material.mainTextureOffset.x * 512 + ", " + material.mainTextureOffset.y * 512);
			Engine.Step(0.25f);
		}
		// The first step and the four above end at t=1.25; each round of 12 steps then adds 3 s,
		// so BG is printed at t=4.25, 7.25 and so on up to 19.25.
		for (int s = 0; s < 6; s++)
		{
			Steps(3f, 0.25f);
			Console.WriteLine("t=" + Time.time.ToString("F2") + ": BG " + bg.color);
		}
	}

	static void VerticalBarScene()
	{
		Scene("vertical bar");
		GameObject level = new GameObject("Level");
		level.transform.position = new Vector3(800, -505, 0);
		// Level sits at (800, -505), so the platform's world position starts at (800, -100).
		GameObject platform = Child("VerticalBar", level, new Vector3(0, 405, 0));
		VerticalBar verticalBar = platform.AddComponent<VerticalBar>();
		platform.AddComponent<MovingPlatform>();
		platform.AddComponent<ZRotate>();
		GameObject bar = Child("Bar", platform, Vector3.zero);
		verticalBar.Bar = bar.AddComponent<StepTransform>();
		// StepTransform's TargetScale otherwise defaults to (0, 0, 0), toward which its Update
		// would step the bar's scale.
		verticalBar.Bar.TargetScale = Vector3.one;
		Child("Circle", platform, Vector3.zero).AddComponent<UpperCircle>().Bar = bar;
		Engine.Step(0.1f);

		verticalBar.LoadLevel(0);
		// Pass 0 prints level 0 after LoadLevel(0), passes 1 to 7 each call LevelUp, and pass 8
		// calls Reset; every pass runs 25 steps of 0.1 s before printing.
		for (int l = 0; l <= 8; l++)
		{
			if (l == 8) verticalBar.Reset();
			else if (l > 0) verticalBar.LevelUp();
			Steps(2.5f, 0.1f);
			Console.WriteLine((l == 8 ? "after Reset, level " : "level ") + verticalBar.Level + ": bar " + bar.transform.localPosition + " scale " + bar.transform.localScale
				+ ", circle " + platform.transform.FindChild("Circle").localPosition + ", object at " + platform.transform.position
				+ ", rotation " + platform.transform.localRotation.eulerAngles.z.ToString("F2"));
		}
		Steps(2f, 0.1f);
		Console.WriteLine("2 s later: object at " + platform.transform.position + ", rotation " + platform.transform.localRotation.eulerAngles.z.ToString("F2"));
	}

	static void SinusModScene()
	{
		Scene("SinusMod");
		GameObject go = new GameObject("Sinus");
		// MeshRenderer derives from Renderer, so the GetComponent<Renderer> below finds this one.
		go.AddComponent<MeshRenderer>();
		go.AddComponent<SinusMod>();
		Engine.Step(0.02f);
		SinusMod.Hit();
		// The Renderer makes its Material on first use and keeps it, so every read gives the same
		// object; GetFloat gives 0 for a name never set.
		Material material = go.GetComponent<Renderer>().material;
		for (int s = 1; s <= 150; s++)
		{
			Engine.Step(0.02f);
			// Step s ends at t = 0.02 + 0.02·s, so step 1 prints at t=0.04 and steps 109 to 111 at
			// t=2.20 to 2.24.
			if (s == 1 || s % 25 == 0 || s == 109 || s == 110 || s == 111) Console.WriteLine("step " + s + ": _Mod " + material.GetFloat("_Mod").ToString("F4"));
		}
	}

	static void SplinesScene()
	{
		Scene("splines");
		SplineCurve curve = new GameObject("Curve").AddComponent<SplineCurve>();
		curve.TripleStartPoints = true;
		curve.TripleEndPoints = true;
		curve.Points = new Vector2[] { new Vector2(0, 0), new Vector2(100, 200), new Vector2(300, 200), new Vector2(400, 0) };
		GameObject path = new GameObject("Path");
		// With Path at (50, 50), the points below sit at world x 50, 150, 250, 350 and 450,
		// alternating between y 50 and 150.
		path.transform.position = new Vector3(50, 50, 0);
		GameObject splines = Child("splines", path, Vector3.zero);
		for (int i = 0; i < 5; i++) Child("point" + i, splines, new Vector3(100 * i, i % 2 == 0 ? 0 : 100, 0));
		SplineFromGameObjects fromObjects = path.AddComponent<SplineFromGameObjects>();
		Engine.Step(0.02f);

		Console.WriteLine("SplineCurve points: " + string.Join(" ", curve.Points));
		Console.WriteLine("  Evaluate at 0, 0.5, 1: " + Spline.Evaluate(curve.Points, 0) + " " + Spline.Evaluate(curve.Points, 0.5f) + " " + Spline.Evaluate(curve.Points, 1));
		Console.WriteLine("SplineFromGameObjects points: " + string.Join(" ", fromObjects.SplinePoints));
		Console.WriteLine("  Evaluate at 0, 0.5, 1: " + Spline.Evaluate(fromObjects.SplinePoints, 0) + " " + Spline.Evaluate(fromObjects.SplinePoints, 0.5f) + " " + Spline.Evaluate(fromObjects.SplinePoints, 1));
		Console.WriteLine("OnDrawGizmosSelected on Path:");
		// With no argument, SendMessage calls a parameterless OnDrawGizmosSelected on each
		// component of Path that declares one, and each Gizmos call only prints a line.
		path.SendMessage("OnDrawGizmosSelected");
	}
}
