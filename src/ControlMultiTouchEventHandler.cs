using System;

/// <summary>
/// Delegate declaration for UI control multi-touch events
/// </summary>
/// <param name="control">The control on which the event was raised</param>
/// <param name="touchData">Defines the set of touches associated with this event</param>
[dfEventCategory( "Mouse Input" )]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );
