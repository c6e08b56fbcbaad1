//! <summary>
/// Defines the possible "pivot points" for a control. Used in coordinate calculations
/// to specify how a control's position is positioned relative to its parents 
/// </summary>
/*! \ingroup Common-Interfaces */
public enum dfPivotPoint
{
	/// <summary>
	/// The top left
	/// </summary>
	TopLeft,
	/// <summary>
	/// The top center
	/// </summary>
	TopCenter,
	/// <summary>
	/// The top right
	/// </summary>
	TopRight,
	/// <summary>
	/// The middle left
	/// </summary>
	MiddleLeft,
	/// <summary>
	/// The middle center
	/// </summary>
	MiddleCenter,
	/// <summary>
	/// The middle right
	/// </summary>
	MiddleRight,
	/// <summary>
	/// The bottom left
	/// </summary>
	BottomLeft,
	/// <summary>
	/// The bottom center
	/// </summary>
	BottomCenter,
	/// <summary>
	/// The bottom right
	/// </summary>
	BottomRight
}
