using System;

/// <summary>
/// Delegate declaration for keyboard events related to key presses
/// </summary>
[dfEventCategory( "Keyboard Input" )]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );
