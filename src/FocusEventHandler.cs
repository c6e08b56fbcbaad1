using UnityEngine;
using System;

/// <summary>
/// Delegate declaration for events related to how keyboard focus is handled
/// </summary>
[dfEventCategory( "Focus" )]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );
