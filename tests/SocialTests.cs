/*
 * Checks SocialManager's sign-in and its queue of score and achievement reports by reading what
 * the Reign provider writes to the console. Console output is redirected for each test and
 * restored in Dispose. SocialGamingReady is static, so it is cleared first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SocialTests : IDisposable
{
	private TextWriter _console = Console.Out;
	private StringWriter _log = new StringWriter();

	public SocialTests()
	{
		Engine.Reset();
		NewtLoader.SocialGamingReady = false;
		Console.SetOut(_log);
		GameObject go = new GameObject("Social");
		SocialManager manager = go.AddComponent<SocialManager>();
		manager.GooglePlaySocialGamingProvider = go.AddComponent<ReignSocialGaming>();
		manager.Leaderboards = new SocialGamingLeaderboard[] {
			new SocialGamingLeaderboard { ID = "best_time", IsAscending = true, IsScoreTime = true },
			new SocialGamingLeaderboard { ID = "high_score" } };
		manager.Achievements = new SocialGamingAchievement[] { new SocialGamingAchievement { ID = "first_win" } };
	}

	public void Dispose()
	{
		Console.SetOut(_console);
	}

	// What the stand-in was sent, with the time it was sent at, from its lines "Reign at T s: ...".
	private List<(float time, string what)> Sent()
	{
		// Keeps lines that begin "Reign at " and drops sign-in lines. The time is the third
		// space-separated word and the message follows the first ": ".
		return _log.ToString().Split('\n').Where(l => l.StartsWith("Reign at ") && !l.Contains("signed in"))
			.Select(l => (float.Parse(l.Split(' ')[2], CultureInfo.InvariantCulture), l.Substring(l.IndexOf(": ") + 2).Trim())).ToList();
	}

	private static void Steps(int count)
	{
		for (int i = 0; i < count; i++) Engine.Step(0.05f);
	}

	[Fact]
	public void StartSignsInAndThenTellsTheLoader()
	{
		// Two 0.05 s steps are not enough for sign-in to finish and tell the loader; a third is.
		Steps(2);
		Assert.False(NewtLoader.SocialGamingReady);
		Steps(1);
		Assert.True(NewtLoader.SocialGamingReady);
	}

	[Fact]
	public void ReportsGoOutOneAtATimeScoresFirstAndAFailureIsNotSentAgain()
	{
		Steps(3);
		SocialManager.ReportScore("high_score", 120);
		SocialManager.ReportAchievement("first_win");
		SocialManager.ReportScore("high_score", 90);
		// Only the first report has gone out; the others wait in the queue.
		Assert.Single(Sent());
		Steps(30);
		var sent = Sent();
		// Both scores go before the achievement, though the achievement was queued between them.
		Assert.Equal(new[] { "score 120 for high_score reported", "score 90 for high_score reported", "achievement first_win at 100% reported" }, sent.Select(s => s.what));
		// Each waits for the callback of the one before, a step later, and then 0.2 s.
		Assert.True(sent[1].time - sent[0].time >= 0.25f - 0.001f);
		Assert.True(sent[2].time - sent[1].time >= 0.25f - 0.001f);

		SocialManager.ReportScore("no_such_board", 5);
		SocialManager.ReportScore("best_time", 61);
		Steps(30);
		sent = Sent();
		// The failed report to an unknown board is not retried. So exactly two more lines appear,
		// and the best_time score still follows it.
		Assert.Equal(5, sent.Count);
		Assert.StartsWith("score 5 for no_such_board failed", sent[3].what);
		Assert.Equal("score 61 for best_time reported", sent[4].what);
	}
}
