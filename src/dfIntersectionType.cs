//! <summary>
/// Defines the possible intersection types such as Outside, Inside, Intersecting
/// </summary>
/*! \ingroup Rendering-Plan */
public enum dfIntersectionType
{
	/// <summary>
	/// Indicates that no items were found to intersect.
	/// </summary>
	None,
	/// <summary>
	/// Indicates that an item is entirely contained within another.
	/// </summary>
	Inside,
	/// <summary>
	/// Indicates that one item partially intersects another.
	/// </summary>
	Intersecting
}
