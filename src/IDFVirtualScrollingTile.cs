/// <summary>
/// Defines the common methods that must be implemented by any custom
/// components that are to be used by the dfVirtualScrollPanel and
/// dfVirtualScrollList controls
/// </summary>
public interface IDFVirtualScrollingTile
{
	/// <summary>
	/// Gets or sets the index of the list item that is bound to this instance
	/// </summary>
	int VirtualScrollItemIndex { get; set; }

	/// <summary>
	/// Called by the dfVirtualScrollPanel control to inform this item that
	/// it is being bound to the specified data item
	/// </summary>
	/// <param name="backingListItem">The list item to bind to</param>
	void OnScrollPanelItemVirtualize( object backingListItem );

	/// <summary>
	/// Called by the dfVirtualScrollPanel control when it needs to obtain a reference to
	/// the dfPanel instance being managed by this object
	/// </summary>
	/// <returns>A reference to the container dfPanel instance</returns>
	dfPanel GetDfPanel();

}
