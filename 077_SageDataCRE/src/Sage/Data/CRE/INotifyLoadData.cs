// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>Told by the data layer when it starts and ends loading an object's fields.</summary>
	public interface INotifyLoadData
	{
		void BeginLoadData();

		void EndLoadData();

		bool HasDataLoaded();
	}
}
