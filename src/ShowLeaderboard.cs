using UnityEngine;

public class ShowLeaderboard : MonoBehaviour
{
	/// <summary>
	/// The body is empty, so calling it has no effect.
	/// </summary>
	public void Show()
	{
	}

}
