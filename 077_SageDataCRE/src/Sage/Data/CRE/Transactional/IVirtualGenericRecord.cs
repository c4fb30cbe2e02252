// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IVirtualGenericRecord : IVirtualRecord
	{
		void GetDataFromRecordBuffer();
		void PutDataToRecordBuffer();
		bool Exists(int keyNum, bool doLock);
		int GetFieldNum(string fieldName);
	}
}
