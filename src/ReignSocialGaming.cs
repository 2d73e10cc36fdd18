/*
 * Bridges the game's social-gaming calls to the Reign ScoreManager plugin. The two Load methods
 * collect leaderboard and achievement settings, then Init packs them into one ScoreDesc. The
 * plugin's creation callback starts Auth, and Auth's callback tells SocialManager it is ready.
 * Score and achievement reports go out one at a time: while one is in flight, new ones wait in
 * queues, and each completion callback arms a short timer that Update uses to send the next queued
 * item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ReignSocialGaming: SocialGamingProvider
{
	/// <summary>
	/// Pending score reports, always drained before any queued achievement in CheckReports.
	/// </summary>
	private Queue<ScoreReport> leaderboardReports = new Queue<ScoreReport>();
	private Queue<string> achievementReports = new Queue<string>();
	
	/// <summary>
	/// Filled by the Load methods and read only by Init, so both Loads must run before Init. Each
	/// Load call appends, so repeating one adds duplicate entries.
	/// </summary>
	private List<Reign.LeaderboardDesc> leaderboardDescs = new List<Reign.LeaderboardDesc>();
	private List<Reign.AchievementDesc> achievementDescs = new List<Reign.AchievementDesc>();
	
	/// <summary>
	/// Set from the moment a report is sent until its callback fires, and decides whether a new
	/// report goes straight out or waits in a queue.
	/// </summary>
	private bool _reporting = false;
	
	/// <summary>
	/// Time.time after which Update may send the next queued report, checked only while
	/// WaitingToCheckReports is set.
	/// </summary>
	public float CheckReportTime;
	public bool WaitingToCheckReports;
	
	void Start()
	{
	}
	
	public override void LoadLeaderboards(SocialGamingLeaderboard[] pLeaderBoards)
	{
		foreach (SocialGamingLeaderboard s in pLeaderBoards)
		{
			Reign.LeaderboardDesc l = new Reign.LeaderboardDesc();
			
			l.Name = s.ID;
			l.ID = s.ID;
			l.Desc = s.Description;
			if (s.IsAscending) l.SortOrder = Reign.LeaderboardSortOrders.Ascending;
			else l.SortOrder = Reign.LeaderboardSortOrders.Descending;
			
			if (s.IsScoreTime) l.ScoreFormat = Reign.LeaderbaordScoreFormats.Time;
			else l.ScoreFormat = Reign.LeaderbaordScoreFormats.Num;
			
			l.ScoreTimeFormat = (Reign.LeaderboardScoreTimeFormats)3;
			
			l.ScoreFormat_DecimalPlaces = s.DecimalPlaces;
			
			//platform IDs
			l.Android_GooglePlay_ID = s.GooglePlayID;
			l.Android_GameCircle_ID = s.AmazonID;
			l.iOS_GameCenter_ID = s.IOSID;
			
			leaderboardDescs.Add(l);
		}
	}
	public override void LoadAchievements(SocialGamingAchievement[] pAchievements)
	{
		foreach (SocialGamingAchievement s in pAchievements)
		{
			Reign.AchievementDesc a = new Reign.AchievementDesc();
			
			a.Name = s.ID;
			a.ID = s.ID;
			a.Desc = s.Description;
			
			a.IsIncremental = s.IsIncremental;
			// Parts becomes the value at which an incremental achievement counts as complete.
			a.PercentCompletedAtValue = s.Parts;
			
			//platform IDS
			a.Android_GooglePlay_ID = s.GooglePlayID;
			a.Android_GameCircle_ID = s.AmazonID;
			a.iOS_GameCenter_ID = s.IOSID;
			
			achievementDescs.Add(a);

		}
	}

	public override void Init()
	{
		Reign.ScoreDesc scoreDesc = new Reign.ScoreDesc();
		
		// ToArray copies the lists, so later Load calls do not reach the plugin.
		scoreDesc.LeaderboardDescs = leaderboardDescs.ToArray();
		scoreDesc.AchievementDescs = achievementDescs.ToArray();
		
		scoreDesc.iOS_ScoreAPI = Reign.ScoreAPIs.GameCenter;
		scoreDesc.Android_ScoreAPI = Reign.ScoreAPIs.GooglePlay;
		
		scoreDesc.Android_GooglePlay_DisableUsernameRetrieval = false;
		
		Reign.ScoreManager.Init(scoreDesc, new Reign.CreatedScoreAPICallbackMethod(Created));

	}
	
	public override void Auth()
	{
		Reign.ScoreManager.Authenticate(new Reign.AuthenticateCallbackMethod(Authed));

	}
	
	void Update()
	{
		// Clearing the flag first makes CheckReports run once per armed timer; only another report
		// callback arms the next run.
		if (WaitingToCheckReports && Time.time > CheckReportTime)
		{
			WaitingToCheckReports = false;
			CheckReports();
		}
	}
	
	//LEADERBOARDS AND ACHIEVEMENTS

	public override void ReportAchievement(string pID)
	{
		//We can only be doing one report request at a time. If we try to report something else, we add it to a queue
		if (!_reporting)
		{
			InternalReportAchievement(pID);
		}
		else
		{
			achievementReports.Enqueue(pID);
			return;
		}
	}
	
	public override void ReportScore(string pID, int pScore)
	{
		//We can only be doing one report request at a time. If we try to report something else, we add it to a queue
		if (!_reporting)
		{
			InternalReportScore(pID, pScore);
		}
		else
		{
			leaderboardReports.Enqueue(new ScoreReport(pID, pScore));
			return;
		}
	}
	

	
	public override void ShowLeaderboard(string pID)
	{
		Reign.ScoreManager.ShowNativeScoresPage(pID, new Reign.ShowNativeViewDoneCallbackMethod(ShowedScores));

    }
	
	public override void ShowAchievements()
	{
		Reign.ScoreManager.ShowNativeAchievementsPage(new Reign.ShowNativeViewDoneCallbackMethod(ShowedAchievements));

	}
	
	void Created(bool succeeded, string errorMessage)
	{
		Auth();
	}
	
	void Authed(bool succeeded, string errorMessage)
	{
		SocialManager.Authed();
	}
	
	void InternalReportAchievement(string pID)
	{
		_reporting = true;
		// Achievements are always reported as fully complete (100 percent).
		Reign.ScoreManager.ReportAchievement(pID, 100.0f, new Reign.ReportAchievementCallbackMethod(ReportScoreCallback));
	}
	
	void InternalReportScore(string pID, int pScore)
	{
		_reporting = true;
		Reign.ScoreManager.ReportScore(pID, pScore, new Reign.ReportScoreCallbackMethod(ReportScoreCallback));
	}
	
	//Check for other waiting reports to upload
	void CheckReports()
	{
		// Sends at most one item per check, scores first. With two scores and one achievement
		// waiting, each completion arms the next send, giving score, score, achievement, each
		// about 0.2 s after the previous one finishes.
		if (leaderboardReports.Count > 0)
		{
			ScoreReport s = leaderboardReports.Dequeue();
			InternalReportScore(s.ID, s.Score);
		}
		else if (achievementReports.Count > 0)
		{
			string s = achievementReports.Dequeue();
			InternalReportAchievement(s);
			
		}
	}
	
	/// <summary>
	/// Shared completion handler for scores and achievements: success and failure both free the
	/// slot, and the 0.2 s delay counts from here.
	/// </summary>
	void ReportScoreCallback(bool succeeded, string errorMessage)
	{
		//report done, we can report again
		_reporting = false;
		//after a delay, check if there's more reports
		WaitingToCheckReports = true;
		CheckReportTime = Time.time + 0.2f;
	}
	
	//SCORES AND ACH

	
	void ShowedScores(bool succeeded, string errorMessage)
	{
	}
	
	void  ShowedAchievements (bool succeeded, string errorMessage)
	{
	}
}
