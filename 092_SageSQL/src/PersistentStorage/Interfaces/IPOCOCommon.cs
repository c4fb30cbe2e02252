namespace Sage.PersistentStorage.Interfaces
{
	/// <summary>
	/// A generated record class. Callers cast to the provider's own class for its members.
	/// </summary>
	public interface IPOCOCommon
	{
	}
}
