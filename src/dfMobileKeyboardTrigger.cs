using UnityEngine;
using System;



/// <summary>
/// Enum defining the different ways in which the mobile keyboard may be shown
/// </summary>
public enum dfMobileKeyboardTrigger
{
	/// <summary>
	/// Manual is zero, so it is the default for new fields.
	/// </summary>
	Manual,
	ShowOnFocus,
	ShowOnClick
}
