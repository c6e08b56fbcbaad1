//! <summary>
/// Defines the possible formatting modes for the text-decoration: style tag
/// </summary>
/*! \ingroup Markup-Processing */
public enum dfMarkupTextDecoration
{
	/// <summary>
	/// No text decoration
	/// </summary>
	None,
	/// <summary>
	/// Underline the text
	/// </summary>
	Underline,
	/// <summary>
	/// Overline the text
	/// </summary>
	Overline,
	/// <summary>
	/// Strikethrough the text
	/// </summary>
	LineThrough
}
