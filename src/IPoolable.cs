/// <summary>
/// Defines an object that can be returned to an object pool
/// </summary>
public interface IPoolable
{
	/// <summary>
	/// Release takes no pool argument, so each implementer must know its own pool.
	/// </summary>
	void Release();
}
