/// <summary>
/// Selects software-side or shader-based clipping.
/// </summary>
public enum dfClippingMethod : int
{

	Software = 0,
	Shader = 1

}
