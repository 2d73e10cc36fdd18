/*
 * Opens Unity's built-in Social achievements view when Show is called.
 */
using UnityEngine;

public class ShowAchievements : MonoBehaviour
{
	public void Show()
	{
		Social.ShowAchievementsUI();
	}

}
