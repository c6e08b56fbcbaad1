/// <summary>
/// Defines how an animation is repeated (looped)
/// </summary>
public enum dfTweenLoopType : int
{

	/// <summary>
	/// Once is zero, so an unset loop type defaults to Once.
	/// </summary>
	Once,
	Loop,
	PingPong

}
