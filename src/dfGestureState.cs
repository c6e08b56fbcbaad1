using UnityEngine;


//! <summary>
/// Defines the current state of a gesture
/// </summary>
/*! \ingroup Gesture-Detection */
public enum dfGestureState
{
	/// <summary>
	/// Gesture has not been initialized or is in an unknown state
	/// </summary>
	None,
	/// <summary>
	/// Some required conditions are met for detecting the gesture
	/// </summary>
	Possible,
	/// <summary>
	/// The gesture began
	/// </summary>
	Began,
	/// <summary>
	/// A gesture-relevant change has occurred
	/// </summary>
	Changed,
	/// <summary>
	/// The gesture has ended naturally
	/// </summary>
	Ended,
	/// <summary>
	/// The gesture recognizer has determined that the input events
	/// can no longer be identified as a valid gesture
	/// </summary>
	Cancelled,
	/// <summary>
	/// The gesture failed to be recognized
	/// </summary>
	Failed
}
