using System;


//! <summary>
/// Defines how this control should be anchored to its parent control
/// </summary>
/*! \ingroup Common-Interfaces */
[Flags]
public enum dfAnchorStyle
{
	/// <summary>
	/// The control is anchored to its parent control vertically and horizontally
	/// </summary>
	None = 0x00,
	/// <summary>
	/// The control is anchored to the top edge of its parent control
	/// </summary>
	Top = 0x01,
	/// <summary>
	/// The control is anchored to the bottom edge of its parent control
	/// </summary>
	Bottom = 0x02,
	/// <summary>
	/// The control is anchored to the left edge of its parent control
	/// </summary>
	Left = 0x04,
	/// <summary>
	/// The control is anchored to the right edge of its parent control
	/// </summary>
	Right = 0x08,
	/// <summary>
	/// The control is anchored with respect to all four edges of its parent control
	/// </summary>
	All = 0x0F,
	/// <summary>
	/// The control is anchored horizontally from its center to its parent control's center
	/// </summary>
	CenterHorizontal = 0x40,
	/// <summary>
	/// The control is anchored vertically from its center to its parent control's center
	/// </summary>
	CenterVertical = 0x80,
	/// <summary>
	/// The control is anchored as a percentage of its parent control, so that as the parent
	/// control's size changes, the positional relationship of the child control is preserved
	/// </summary>
	Proportional = 0x100
}
