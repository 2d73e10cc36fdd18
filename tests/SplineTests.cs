/*
 * Checks spline evaluation over control points, and two components that fill the point array: one
 * triples the end points and one reads child positions.
 */
using UnityEngine;
using Xunit;

public class SplineTests
{
	public SplineTests()
	{
		Engine.Reset();
	}

	private static void AssertNear(Vector2 expected, Vector2 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
	}

	[Fact]
	public void EvaluateStartsAndEndsOnTheEndWindowsAndNeedsFourPoints()
	{
		Vector2[] p = { new Vector2(0, 0), new Vector2(60, 120), new Vector2(120, 0), new Vector2(180, 60), new Vector2(240, 240) };
		// (60, 80) is (p0 + 4·p1 + p2) / 6 and (180, 80) is (p2 + 4·p3 + p4) / 6. These are the
		// ends of a uniform cubic B-spline over the first and last windows of four points.
		AssertNear(new Vector2(60, 80), Spline.Evaluate(p, 0));
		AssertNear(new Vector2(180, 80), Spline.Evaluate(p, 1));
		// With only three points there is no window, and the result is zero.
		AssertNear(Vector2.zero, Spline.Evaluate(new Vector2[] { p[1], p[2], p[3] }, 0.5f));
	}

	[Fact]
	public void SplineCurveWithTripledEndsStartsAndEndsOnItsEndPoints()
	{
		SplineCurve curve = new GameObject("Curve").AddComponent<SplineCurve>();
		curve.TripleStartPoints = true;
		curve.TripleEndPoints = true;
		curve.Points = new Vector2[] { new Vector2(10, 20), new Vector2(100, 200), new Vector2(300, 200), new Vector2(400, 30) };
		Engine.Step(0.02f);
		// Two extra copies of each end point turn four points into eight. Since (a + 4a + a) / 6
		// is a, the curve starts and ends on them.
		Assert.Equal(8, curve.Points.Length);
		AssertNear(new Vector2(10, 20), Spline.Evaluate(curve.Points, 0));
		AssertNear(new Vector2(400, 30), Spline.Evaluate(curve.Points, 1));
	}

	[Fact]
	public void SplineFromGameObjectsReadsTheWorldPositionsOfTheSplinesChildren()
	{
		GameObject path = new GameObject("Path");
		path.transform.position = new Vector3(50, 50, 0);
		GameObject splines = new GameObject("splines");
		splines.transform.parent = path.transform;
		splines.transform.localPosition = new Vector3(10, 0, 0);
		for (int i = 0; i < 3; i++)
		{
			GameObject point = new GameObject("point" + i);
			point.transform.parent = splines.transform;
			point.transform.localPosition = new Vector3(100 * i, 5 * i, 7);
		}
		SplineFromGameObjects fromObjects = path.AddComponent<SplineFromGameObjects>();
		Engine.Step(0.02f);
		// Path (50, 50) plus splines (10, 0) gives the first point (60, 50). Each child adds (100,
		// 5), and its z of 7 is dropped.
		Assert.Equal(new Vector2[] { new Vector2(60, 50), new Vector2(160, 55), new Vector2(260, 60) }, fromObjects.SplinePoints);
	}
}
