// Stand-in for the Reign plugin's score service, a sign-in and score service that is not rebuilt:
// only the types and members that ReignSocialGaming uses. It signs in a local player and keeps
// scores and achievements in memory. As the real service does, it answers later: every callback
// comes on a later Engine step, handed back by the Update of an object that Init creates.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Reign
{
	public enum LeaderboardSortOrders
	{
		Ascending,
		Descending
	}

	public enum LeaderbaordScoreFormats
	{
		Num,
		Time
	}

	public enum LeaderboardScoreTimeFormats
	{
	}

	public enum ScoreAPIs
	{
		GameCenter,
		GooglePlay
	}

	public delegate void CreatedScoreAPICallbackMethod(bool succeeded, string errorMessage);
	public delegate void AuthenticateCallbackMethod(bool succeeded, string errorMessage);
	public delegate void ReportScoreCallbackMethod(bool succeeded, string errorMessage);
	public delegate void ReportAchievementCallbackMethod(bool succeeded, string errorMessage);
	public delegate void ShowNativeViewDoneCallbackMethod(bool succeeded, string errorMessage);

	public class LeaderboardDesc
	{
		public string Name;
		public string ID;
		public string Desc;
		public LeaderboardSortOrders SortOrder;
		public LeaderbaordScoreFormats ScoreFormat;
		public LeaderboardScoreTimeFormats ScoreTimeFormat;
		public int ScoreFormat_DecimalPlaces;
		public string Android_GooglePlay_ID;
		public string Android_GameCircle_ID;
		public string iOS_GameCenter_ID;
	}

	public class AchievementDesc
	{
		public string Name;
		public string ID;
		public string Desc;
		public bool IsIncremental;
		public int PercentCompletedAtValue;
		public string Android_GooglePlay_ID;
		public string Android_GameCircle_ID;
		public string iOS_GameCenter_ID;
	}

	public class ScoreDesc
	{
		public LeaderboardDesc[] LeaderboardDescs;
		public AchievementDesc[] AchievementDescs;
		public ScoreAPIs iOS_ScoreAPI;
		public ScoreAPIs Android_ScoreAPI;
		public bool Android_GooglePlay_DisableUsernameRetrieval;
	}

	public static class ScoreManager
	{
		private static ScoreDesc _desc;
		private static Dictionary<string, int> _bestScores = new Dictionary<string, int>();
		private static Dictionary<string, float> _percents = new Dictionary<string, float>();
		private static List<(float time, Action answer)> _waiting = new List<(float, Action)>();

		public static void Init(ScoreDesc desc, CreatedScoreAPICallbackMethod callback)
		{
			_desc = desc;
			_bestScores.Clear();
			_percents.Clear();
			_waiting.Clear();
			new GameObject("Reign").AddComponent<ScoreAnswers>();
			Later(() => callback(true, null));
		}

		public static void Authenticate(AuthenticateCallbackMethod callback)
		{
			Log("signed in a local player");
			Later(() => callback(true, null));
		}

		public static void ReportScore(string leaderboardID, int score, ReportScoreCallbackMethod callback)
		{
			string error;
			LeaderboardDesc l = FindLeaderboard(leaderboardID, out error);
			int best;
			// The best score is the lowest on an ascending leaderboard, the highest on a descending one.
			if (l != null && (!_bestScores.TryGetValue(l.ID, out best) || (l.SortOrder == LeaderboardSortOrders.Ascending ? score < best : score > best)))
			{
				_bestScores[l.ID] = score;
			}
			Log("score " + score + " for " + leaderboardID + (error == null ? " reported" : " failed: " + error));
			Later(() => callback(error == null, error));
		}

		public static void ReportAchievement(string achievementID, float percentComplete, ReportAchievementCallbackMethod callback)
		{
			AchievementDesc a = Array.Find(_desc.AchievementDescs, d => d.ID == achievementID);
			string error = a == null ? "no achievement has the ID " + achievementID : null;
			if (a != null) _percents[a.ID] = percentComplete;
			Log("achievement " + achievementID + " at " + percentComplete + "%" + (error == null ? " reported" : " failed: " + error));
			Later(() => callback(error == null, error));
		}

		public static void ShowNativeScoresPage(string leaderboardID, ShowNativeViewDoneCallbackMethod callback)
		{
			string error;
			LeaderboardDesc l = FindLeaderboard(leaderboardID, out error);
			int best;
			if (l == null) Log("scores page failed: " + error);
			else Log("scores page " + l.Name + ", best score " + (_bestScores.TryGetValue(l.ID, out best) ? best.ToString() : "none"));
			Later(() => callback(error == null, error));
		}

		public static void ShowNativeAchievementsPage(ShowNativeViewDoneCallbackMethod callback)
		{
			Log("achievements page");
			foreach (AchievementDesc a in _desc.AchievementDescs)
			{
				float percent;
				_percents.TryGetValue(a.ID, out percent);
				Debug.Log("  " + a.Name + ": " + percent + "%");
			}
			Later(() => callback(true, null));
		}

		private static LeaderboardDesc FindLeaderboard(string leaderboardID, out string error)
		{
			LeaderboardDesc l = Array.Find(_desc.LeaderboardDescs, d => d.ID == leaderboardID);
			error = l == null ? "no leaderboard has the ID " + leaderboardID : null;
			return l;
		}

		private static void Log(string line)
		{
			Debug.Log("Reign at " + Time.time.ToString("F2", CultureInfo.InvariantCulture) + " s: " + line);
		}

		private static void Later(Action answer)
		{
			_waiting.Add((Time.time, answer));
		}

		// Hands back the answers that were waiting before this step began.
		internal static void Answer()
		{
			var due = _waiting.FindAll(w => w.time < Time.time);
			_waiting.RemoveAll(w => w.time < Time.time);
			foreach (var w in due) w.answer();
		}
	}

	internal class ScoreAnswers : MonoBehaviour
	{
		void Update()
		{
			ScoreManager.Answer();
		}
	}
}
