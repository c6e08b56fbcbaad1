using UnityEngine;

/// <summary>
/// Defines a component that can render more than one dfRenderData item
/// </summary>
public interface IDFMultiRender
{
	/// <summary>
	/// Returns a list, so one component can supply several dfRenderData items.
	/// </summary>
	dfList<dfRenderData> RenderMultiple();
}
