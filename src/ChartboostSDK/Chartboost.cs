using UnityEngine;


public delegate void ActCallback( ChainedAct pAct );

public delegate void PopupCallback();

/// <summary>
/// Where should we look for status bar taps to scroll the status bar to the top of the scroll view?
/// Only respected on iOS 7+.
/// </summary>
namespace ChartboostSDK
{
	/// <summary>
	/// Controls status bar tap handling on iOS.
	/// </summary>
	public enum CBStatusBarBehavior {
		Ignore,			// We will not scroll to top in response to a status bar tap
		RespectButtons,
		Respect
	}

	/// <summary>
	/// Indicates what action resulted in a CBClickError (currently unused!)
	/// </summary>
	public enum CBClickError {
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}

	/// <summary>
	/// See http://answers.chartboost.com/knowledgebase/articles/221468
	/// </summary>
	public enum CBLevelType
	{
		/// <summary>
		/// Numbering starts at 1, and the values that follow count up from it.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA,	// The level location is a particular area (a specific village, a particular area of town, or a specific pirate island, etc)	
		CHARACTER_LEVEL,
		OTHER_SEQUENTIAL,
		OTHER_NONSEQUENTIAL
	}

}
