using System;

/// <summary>
/// Delegate declaration for UI control mouse events such as MouseEnter, MouseDown, etc. 
/// </summary>
/// <param name="control">The control on which the event was raised</param>
/// <param name="mouseEvent">Object that defines some event-specific properties such as
/// mouse button states, and the mouse cursor position</param>
[dfEventCategory( "Mouse Input" )]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );
