//! <summary>
/// Defines possible progress bar behaviors
/// </summary>
/*! \ingroup Controls */
public enum dfProgressFillMode
{
	/// <summary>
	/// The progress image will be stretched as the progress bar is resized
	/// </summary>
	Stretch,
	/// <summary>
	/// The progress image will be revealed in proportion to the value of the
	/// progress property to indicate the relative state of progress
	/// </summary>
	Fill
}
