/*
 * Opens Unity's built-in Social leaderboard view when Show is called.
 */
using UnityEngine;

public class ShowLeaderboard : MonoBehaviour
{
	public void Show()
	{
		Social.ShowLeaderboardUI();
	}

}
