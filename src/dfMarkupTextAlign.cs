//! <summary>
/// Defines the possible modes for the text-align: style tag
/// </summary>
/*! \ingroup Markup-Processing */
public enum dfMarkupTextAlign
{
	/// <summary>
	/// Left-aligned text
	/// </summary>
	Left,
	/// <summary>
	/// Right-aligned text
	/// </summary>
	Right,
	/// <summary>
	/// Center-aligned text
	/// </summary>
	Center,
	/// <summary>
	/// Full justified
	/// </summary>
	Justify
}
