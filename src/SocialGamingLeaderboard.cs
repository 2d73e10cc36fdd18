/*
 * Inspector-editable settings for one leaderboard: sort order, time or number format, decimal
 * places and per-store IDs.
 */
using UnityEngine;

[System.Serializable]
public class SocialGamingLeaderboard
{
	public string ID;
	public string Description;
	public bool IsAscending;
	public bool IsScoreTime;
	public int DecimalPlaces;
	
	//Platform IDs
	public string GooglePlayID;
	public string AmazonID;
	public string IOSID;
	
}
