// Stand-in for the Daikon Forge GUI library: its controls with the members the game's scripts use,
// keeping their flags and values, and the types that the delegates and interfaces in src/ only name.
using System;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public bool IsVisible = true;
	public bool IsEnabled = true;
	public bool IsInteractive = true;
	float opacity = 1f;

	public float Opacity
	{
		get { return opacity; }
		set { opacity = Mathf.Clamp(value, 0f, 1f); }
	}

	/// <summary>Puts the control behind its siblings.</summary>
	public void SendToBack()
	{
		transform.parent.children.Remove(transform);
		transform.parent.children.Insert(0, transform);
	}
}

public class dfLabel : dfControl
{
	public string Text = "";
}

public class dfSlider : dfControl
{
	public float Value;
}

public class dfButton : dfControl
{
}

public class dfPanel : dfControl
{
}

public class dfSprite : dfControl
{
}

public class dfTextureSprite : dfControl
{
}

public class dfTweenPlayableBase : MonoBehaviour
{
	public bool IsPlaying;

	public void Play()
	{
		IsPlaying = true;
	}
}

public class dfTweenVector3 : dfTweenPlayableBase
{
}

[AttributeUsage(AttributeTargets.All)]
public class dfEventCategoryAttribute : Attribute
{
	public dfEventCategoryAttribute(string category)
	{
	}
}

public class dfTouchEventArgs { }
public class dfDragEventArgs { }
public class dfFocusEventArgs { }
public class dfKeyEventArgs { }
public class dfMouseEventArgs { }
public class dfGestureBase { }
public class dfList<T> { }
public class dfRenderData { }
public class dfTouchInfo { }
