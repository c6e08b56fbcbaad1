//! <summary>
/// Defines the possible values for the type of the markup tokens
/// produced by the tokenizer during the parsing phase
/// </summary>
/*! \ingroup Markup-Processing */
public enum dfMarkupTokenType
{
	/// <summary>
	/// The token is invalid
	/// </summary>
	Invalid,
	/// <summary>
	/// The token is a block of text
	/// </summary>
	Text,
	/// <summary>
	/// The token is whitespace
	/// </summary>
	Whitespace,
	/// <summary>
	/// The token is a newline (CrLf or CrLfCr combination)
	/// </summary>
	Newline,
	/// <summary>
	/// The token is a start tag, like &lt;span>
	/// </summary>
	StartTag,
	/// <summary>
	/// The token is a closing tag, like &lt;/span>
	/// </summary>
	EndTag
}
