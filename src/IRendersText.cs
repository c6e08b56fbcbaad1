/// <summary>
/// Defines a component that renders text and must refresh its font information
/// </summary>
public interface IRendersText
{
	/// <summary>
	/// Takes no parameters, so the implementer rereads its own font settings.
	/// </summary>
	void UpdateFontInfo();
}
