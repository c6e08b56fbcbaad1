using System;

/// <summary>
/// Delegate declaration for tween animation events
/// </summary>
/// <param name="sender">The animation that raised the event</param>
[dfEventCategory( "Animation Events" )]
public delegate void TweenNotification( dfTweenPlayableBase sender );
