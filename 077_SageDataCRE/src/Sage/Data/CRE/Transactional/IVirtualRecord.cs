// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Through IVirtualBaseRecord a record also takes SetFilter and ClearFilter. It repeats the
	/// members of IRecordMetaData and IDataRecordSecurity without inheriting those interfaces.
	/// </summary>
	public interface IVirtualRecord : IVirtualBaseRecord
	{
		IVirtualDictionary Dictionary { get; }
		int RecordNum { get; }
		int NumRecords { get; }
		void Clear();
		void Delete();
		void Insert();
		void Update();
		string Description();
		string FileName();
		bool IsCustom();
		void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers);
		void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers);
		/// <summary>
		/// Every fetch takes the key number of the index to move along and a doLock flag, and
		/// answers a bool.
		/// </summary>
		bool FetchCurrent(int keyNum, bool doLock);
		bool FetchDefaults();
		bool FetchEQ(int keyNum, bool doLock);
		bool FetchFirst(int keyNum, bool doLock);
		bool FetchGE(int keyNum, bool doLock);
		bool FetchGT(int keyNum, bool doLock);
		bool FetchLast(int keyNum, bool doLock);
		bool FetchNext(int keyNum, bool doLock);
		bool FetchPrevious(int keyNum, bool doLock);
		bool LockRecord();
		bool UnlockAllRecords();
		object GetField(int fieldNum);
		void PutField(int fieldNum, object val);
		/// <summary>
		/// Notes and links come back as lists but go in as one string each.
		/// </summary>
		System.Collections.ArrayList GetNotes(bool doLock);
		System.Collections.ArrayList GetLinks(bool doLock);
		void PutNotes(string notes);
		void PutLinks(string links);
		void FreeNotes();
		void FreeLinks();
		bool HasAttachments();
	}
}
