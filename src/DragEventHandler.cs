using UnityEngine;
using System;

/// <summary>
/// Delegate declaration for drag and drop events
/// </summary>
[dfEventCategory( "Drag and Drop" )]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );
