/// <summary>
/// Stages and outcomes of a drag-and-drop operation, including cancellation variants.
/// </summary>
public enum dfDragDropState : int
{

	None,
	Dragging,
	Dropped,
	Denied,
	Cancelled,
	CancelledNoTarget

}
