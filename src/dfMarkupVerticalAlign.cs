/// <summary>
/// Vertical alignment choices for markup content, including no alignment.
/// </summary>
public enum dfMarkupVerticalAlign
{
	Baseline,
	Top,
	Middle,
	Bottom,
	None
}
