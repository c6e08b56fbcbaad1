using UnityEngine;


/// <summary>
/// Defines properties to which a dfControl can bind, such that
/// changes to the property can be detected by the control
/// </summary>
public interface IObservableValue
{
	/// <summary>
	/// Value is typed object, so readers must cast it to the expected type.
	/// </summary>
	object Value { get; }
	bool HasChanged { get; }
}
