using UnityEngine;
using System;

/// <summary>
/// Delegate declaration for events related to a modified property value
/// Differs from <see cref="PropertyChangedEventHandler{T}"/> in
/// that <see cref="ValueChangedEventHandler{T}"/> does not pass in a reference
/// to the control to which the event is attached.
/// </summary>
[dfEventCategory( "Properties" )]
public delegate void ValueChangedEventHandler<T>( object sender, T value );
