/*
 * Picks one SocialGamingProvider at Start, hands it the inspector-configured leaderboards and
 * achievements, and initialises it. The static methods let any code forward requests to that
 * provider, and each does nothing while no provider is set.
 */
using UnityEngine;

public class SocialManager : MonoBehaviour
{
	
	public SocialGamingProvider IOSSocialGamingProvider;
	public SocialGamingProvider GooglePlaySocialGamingProvider;
	public SocialGamingProvider AmazonSocialGamingProvider;
	
	public SocialGamingLeaderboard[] Leaderboards;
	public SocialGamingAchievement[] Achievements;
	
	/// <summary>
	/// Static so the static forwarding methods can reach it. It stays null before Start runs, or if
	/// the Google Play slot is empty.
	/// </summary>
	private static SocialGamingProvider _currentProvider;
	
	// Use this for initialization
	void Start()
	{
		//override for now - always use a specific provider
		_currentProvider = GooglePlaySocialGamingProvider;
		
		if (_currentProvider != null)
		{
			_currentProvider.LoadLeaderboards(Leaderboards);
			_currentProvider.LoadAchievements(Achievements);
			_currentProvider.Init();
		}

	}
	
	public static void Auth()
	{
		if (_currentProvider != null) _currentProvider.Auth();

	}
	public static void ReportScore(string pID, int pScore)
	{
		if (_currentProvider != null) _currentProvider.ReportScore(pID, pScore);

	}
	public static void ReportAchievement(string pID)
	{
		if (_currentProvider != null) _currentProvider.ReportAchievement(pID);

	}
	public static void ShowLeaderboard(string pID)
	{
		if (_currentProvider != null) _currentProvider.ShowLeaderboard(pID);

	}
	public static void ShowAchievements()
	{
		if (_currentProvider != null) _currentProvider.ShowAchievements();

	}
	/// <summary>
	/// Called back by the provider after authentication, and passes the ready signal on to the
	/// loader.
	/// </summary>
	public static void Authed()
	{
		NewtLoader.SocialGamingManagerReady();

	}
}
