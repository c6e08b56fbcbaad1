using UnityEngine;
using System;

/// <summary>
/// Delegate declaration for UI control events that do not pass any event arguments
/// </summary>
/// <param name="control">The control on which the event was raised</param>
[dfEventCategory( "General" )]
public delegate void ControlCallbackHandler( dfControl control );
