using UnityEngine;

/// <summary>
/// The game's loader. Its scenes are not part of this project; it only records that social gaming
/// is ready.
/// </summary>
public class NewtLoader : MonoBehaviour
{
	public static bool SocialGamingReady;

	public static void SocialGamingManagerReady()
	{
		SocialGamingReady = true;
	}
}
