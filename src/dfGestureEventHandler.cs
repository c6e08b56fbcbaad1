using System;

/// <summary>
/// Delegate declaration for gesture events
/// </summary>
/// <param name="gesture">The gesture that raised the event</param>
public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;
