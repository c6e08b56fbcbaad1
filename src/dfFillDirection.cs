/// <summary>
/// Axis along which a control fills: horizontal or vertical.
/// </summary>
public enum dfFillDirection : int
{

	Horizontal,
	Vertical

}
