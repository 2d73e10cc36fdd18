// Stand-in for Unity's static helpers Time, Mathf, Random, Debug, Gizmos and Social: only the
// members that the scripts, the example and the tests call. Gizmos and Social draw nothing: each
// call writes a line to the console, standing in for the editor's drawing and the platform's pages.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Pow(float f, float p)
		{
			return MathF.Pow(f, p);
		}
	}

	public static class Random
	{
		private static System.Random _random = new System.Random();

		// The maximum is left out, as in Unity.
		public static int Range(int min, int max)
		{
			return _random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (max - min) * _random.NextSingle();
		}

		public static float RandomRange(float min, float max)
		{
			return Range(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Gizmos
	{
		public static Color color = new Color(1, 1, 1, 1);

		public static void DrawSphere(Vector3 center, float radius)
		{
			Debug.Log("Gizmo sphere at " + center + ", radius " + radius + ", " + color);
		}
	}

	public static class Social
	{
		public static void ShowAchievementsUI()
		{
			Debug.Log("Social: achievements page shown");
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("Social: leaderboard page shown");
		}
	}
}
