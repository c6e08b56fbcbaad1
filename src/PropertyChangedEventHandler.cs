using System;

/// <summary>
/// Delegate declaration for events that deal with property changes, such as 
/// IsVisible, IsEnabled, etc. 
/// </summary>
[dfEventCategory( "Properties" )]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );
