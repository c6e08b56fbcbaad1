using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Defines a class that will supply touch input to the dfTouchInputManager class.
/// Supports "touchpad" style input as found on Samsung Galaxy series devices and 
/// Blackberry Playbook devices, which may supply proportional touch data for
/// up to ten separate finger positions at once.
/// </summary>
public interface IDFTouchInputSource
{

	/// <summary>
	/// Implementations report the same touches here, through Touches and through GetTouch.
	/// </summary>
	int TouchCount { get; }

	IList<dfTouchInfo> Touches { get; }

	void Update();

	dfTouchInfo GetTouch( int index );

}
