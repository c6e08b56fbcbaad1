using UnityEngine;
using System;

/// <summary>
/// The generic and Type overloads create the control, while the dfControl overload adopts an
/// existing one.
/// </summary>
public interface IDFControlHost
{
	/// <summary>
	/// Instantiates a control of the specified type and adds it to the container
	/// </summary>
	T AddControl<T>() where T : dfControl;

	/// <summary>
	/// Instantiates a control of the specified type and adds it to the container
	/// </summary>
	dfControl AddControl( Type controlType );

	/// <summary>
	/// Adds the specified child control to the container
	/// </summary>
	void AddControl( dfControl child );

	/// <summary>
	/// Instantiates a control from the specified prefab and adds it to the container
	/// </summary>
	dfControl AddPrefab( GameObject prefab );

}
