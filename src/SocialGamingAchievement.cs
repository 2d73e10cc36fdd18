/*
 * Inspector-editable settings for one achievement, copied field by field into a Reign
 * AchievementDesc.
 */
using UnityEngine;

[System.Serializable]
public class SocialGamingAchievement
{
	public string ID;
	public string Description;
	
	public bool IsIncremental;
	public int Parts;
	
	//IDs
	public string GooglePlayID;
	public string AmazonID;
	public string IOSID;

}
