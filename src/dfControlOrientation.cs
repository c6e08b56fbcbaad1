/// <summary>
/// Axis along which a control is laid out: horizontal or vertical.
/// </summary>
public enum dfControlOrientation : int
{

	Horizontal,
	Vertical

}
