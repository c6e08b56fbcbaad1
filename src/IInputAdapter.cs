using UnityEngine;

/// <summary>
/// Defines the input queries used by the UI to read keyboard and mouse state
/// </summary>
public interface IInputAdapter
{
	/// <summary>
	/// These signatures mirror UnityEngine.Input, so an implementation can forward each call
	/// directly.
	/// </summary>
	bool GetKeyDown( KeyCode key );
	bool GetKeyUp( KeyCode key );
	float GetAxis( string axisName );
	Vector2 GetMousePosition();
	bool GetMouseButton( int button );
	bool GetMouseButtonDown( int button );
	bool GetMouseButtonUp( int button );
}
