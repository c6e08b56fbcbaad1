/// <summary>
/// Represents the current state of a tween playback
/// </summary>
public enum dfTweenState
{
	/// <summary>
	/// Stopped is zero, so a new state field reads Stopped.
	/// </summary>
	Stopped,
	Paused,
	Playing,
	Started
}
