/*
 * Contract for a social gaming backend. SocialManager calls LoadLeaderboards and LoadAchievements
 * before Init, then forwards reports and view requests to the chosen provider.
 */
using UnityEngine;

public abstract class SocialGamingProvider : MonoBehaviour
{
	//VOID METHODS
	public abstract void ReportScore(string pID, int pScore);
	public abstract void Init();
	public abstract void Auth();
	public abstract void ShowLeaderboard(string pID);
	public abstract void ShowAchievements();
	public abstract void ReportAchievement(string pID);
    public abstract void LoadAchievements(SocialGamingAchievement[] pAchievements);
    public abstract void LoadLeaderboards(SocialGamingLeaderboard[] pLeaderboard);
}
