// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IVirtualHeader : IVirtualBaseRecord
	{
		IVirtualDictionary Dictionary { get; }
		int HeaderNum { get; }
		bool FetchCurrent(bool doLock);
		void ReleaseCurrent();
		void Update();
		object GetField(int fieldNum);
		void PutField(int fieldNum, object val);
	}
}
