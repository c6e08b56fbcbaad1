using UnityEngine;
using System;

/// <summary>
/// Delegate declaration for child control related events
/// </summary>
/// <param name="container">The control on which the event was raised</param>
/// <param name="child">A reference to the child control that triggered the event</param>
[dfEventCategory( "Child Controls" )]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );
