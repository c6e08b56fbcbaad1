/// <summary>
/// Defines the methods required for a component to implement two-way data binding
/// </summary>
public interface IDataBindingComponent
{
	/// <summary>
	/// IsBound reports whether Bind has run without a later Unbind.
	/// </summary>
	bool IsBound { get; }
	void Bind();
	void Unbind();
}
