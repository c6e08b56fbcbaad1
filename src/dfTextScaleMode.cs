//! <summary>
/// Defines how text is scaled at runtime
/// </summary>
/*! \ingroup Common-Interfaces */
public enum dfTextScaleMode : int
{
	/// <summary>
	/// No automatic sizing. Text will be rendered at the original, design-time scale
	/// of the font bitmaps or the native size of a dynamic font
	/// </summary>
	None,
	/// <summary>
	/// Text will be resized to fit the control with respect to the current resolution
	/// </summary>
	ControlSize,
	/// <summary>
	/// Text will be resized to fit within the display area on the device's screen 
	/// with no respect to the current control
	/// </summary>
	ScreenResolution
}
