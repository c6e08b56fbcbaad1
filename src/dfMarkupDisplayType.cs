//! <summary>
/// Defines the possible values to use with the display: style tag
/// </summary>
/*! \ingroup Markup-Processing */
public enum dfMarkupDisplayType
{
	/// <summary>
	/// Display as an inline element
	/// </summary>
	inline,
	/// <summary>
	/// Display as a block element
	/// </summary>
	block,
	/// <summary>
	/// Display as a list item (requires block)
	/// </summary>
	listItem,
	/// <summary>
	/// Display as an inline element, but with block formatting
	/// </summary>
	inlineBlock,
	/// <summary>
	/// Names mirror the CSS display keywords without hyphens; for example, table-row becomes
	/// tableRow.
	/// </summary>
	table,
	inlineTable,
	tableRowGroup,
	tableHeaderGroup,
	tableFooterGroup,
	tableRow,
	tableColumnGroup,
	tableColumn,
	tableCell,
	tableCaption,
	none,
	inherit
}
