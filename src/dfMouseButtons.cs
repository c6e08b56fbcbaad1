using System;


//! <summary>
/// Defines the possible buttons on the mouse
/// </summary>
/*! \ingroup Common-Interfaces */
[Flags]
public enum dfMouseButtons
{
	/// <summary>
	/// No mouse button is pressed
	/// </summary>
	None = 0,
	/// <summary>
	/// The left mouse button is pressed
	/// </summary>
	Left = 1,
	/// <summary>
	/// The right mouse button is pressed
	/// </summary>
	Right = 2,
	/// <summary>
	/// The middle mouse button is pressed
	/// </summary>
	Middle = 4
}
