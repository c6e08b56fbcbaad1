/// <summary>
/// Defines which edge of a container to which a control is anchored
/// </summary>
public enum dfVerticalAlignment
{
	/// <summary>
	/// Top is zero and the default; this type is separate from dfMarkupVerticalAlign, which also
	/// has Top.
	/// </summary>
	Top,
	Middle,
	Bottom
}
