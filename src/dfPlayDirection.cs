/// <summary>
/// Indicates the direction of play for a tween playback
/// </summary>
public enum dfPlayDirection
{
	/// <summary>
	/// Forward is zero, so it is the default for an unset field.
	/// </summary>
	Forward,
	Reverse
}
