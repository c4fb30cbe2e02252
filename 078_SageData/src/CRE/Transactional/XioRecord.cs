/*
 * Gives the same record interface as the tsio-backed class, but most operations call a short-named
 * Module1 routine that also receives the data folder's native handle as a pointer. Statuses are
 * checked through HandleError. The dictionary supplies the FileDef and a lazily cached
 * description, and Initialize rebinds the folder, file, record and dictionary so an instance can
 * be reused. Next and previous fetches re-read while the inherited filter manager rejects the
 * current record, and row-level security is switched through SetRLS with an enabled or disabled
 * policy.
 */
using System.Data.SqlTypes;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Summary description for XioRecord.
    /// </summary>
    /// 
    [ComVisible(false)]
    public sealed unsafe partial class XioRecord : BaseRecord, IVirtualRecord
    {
        //
        // private NON-function members
        //
        private IVirtualDataFolder m_df;
        private IVirtualDictionary m_dict;
        private FileDef m_fd;
        private string m_recordDescription;

        //
        // protected function members
        //
        protected override void* DataFolder
        {
            get
            {
                // Read from m_df on every call, so m_df must be non-null before any native
                // operation.
                return m_df.Handle.ToPointer();
            }
        }
      
        //
        // public function members
        //

        // constructor
        public XioRecord(IVirtualDataFolder df, int fileNum, int recNum, IVirtualDictionary dict) : base(fileNum, recNum)
        {
            m_df = df;
            m_dict = dict;
            
            if (m_dict!=null)
                m_fd = m_dict.GetFileDef();
        }

        /// <summary>
        /// The description cache is cleared and refilled from the new dictionary, so m_dict must be
        /// assigned before GetRecordDescription runs.
        /// </summary>
        public void Initialize(IVirtualDataFolder df, int fileNum, int recNum, IVirtualDictionary dict)
        {
            m_df = df;
            m_fileNum = fileNum;
            m_recNum = recNum;
            m_dict = dict;
            m_recordDescription = null;
           
            GetRecordDescription();
            
            if (m_dict!=null)
                m_fd = m_dict.GetFileDef();
        }
        
        /// <summary>
        /// CheckXioStatus receives empty operation and description strings from this overload.
        /// </summary>
        private bool HandleError(int status, bool throwExceptionOnInvalidKey)
        {
            string emptyString = "";
            return Module1.CheckXioStatus(status, 0, throwExceptionOnInvalidKey, emptyString, emptyString, 0);
        }

        /// <summary>
        /// Description may return null without a dictionary; string.Format then yields " record".
        /// </summary>
        private string GetRecordDescription()
        {
            return string.Format("{0} record", Description());
        }

        public int RecordNum
        {
            get
            {
                return m_recNum;
            }
        }

        public IVirtualDictionary Dictionary
        {
            get
            {
                return m_dict;
            }
        }

        /// <summary>
        /// m_dict must be non-null here, or the call throws NullReferenceException.
        /// </summary>
        public bool IsCustom()
        {
            RecordDef recDef = m_dict.GetRecordDef(m_recNum);
            return recDef.CustomRecord;
        }

        /// <summary>
        /// After the first read, each record the active filter rejects causes another Module1.vh
        /// call, stopping when the filter accepts a record or a status is nonzero. The last status
        /// decides the result.
        /// </summary>
        public bool FetchNext(int keyNum, bool doLock)
        {
            int status = Module1.vh(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);

            if (m_filterManager.InUse())
            {
                while (!m_filterManager.EvaluateRecord(this))
                {
                    status = Module1.vh(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);

                    if (status != 0)
                        break;
                }
            }

            return HandleError(status, true, "FetchNext");
        }

        /// <summary>
        /// Mirrors FetchNext with Module1.vg, under the same filter loop.
        /// </summary>
        public bool FetchPrevious(int keyNum, bool doLock)
        {
            int status = Module1.vg(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);

            if (m_filterManager.InUse())
            {
                while (!m_filterManager.EvaluateRecord(this))
                {
                    status = Module1.vg(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);

                    if (status != 0)
                        break;
                }
            }

            return HandleError(status, true, "FetchPrevious");
        }

        /// <summary>
        /// A single read without the filter, as with the other positioned fetches below.
        /// </summary>
        public bool FetchFirst(int keyNum, bool doLock)
        {
            int status = Module1.vf(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);
            return HandleError(status, true, "FetchFirst");
        }

        public bool FetchLast(int keyNum, bool doLock)
        {
            int status = Module1.ur(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);
            return HandleError(status, true, "FetchLast");
        }

        /// <summary>
        /// The only fetch that passes false for throwExceptionOnInvalidKey.
        /// </summary>
        public bool FetchEQ(int keyNum, bool doLock)
        {
            int status = Module1.uq(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);
            return HandleError(status, false, "FetchEQ");
        }

        public bool FetchCurrent(int keyNum, bool doLock)
        {
            int status = Module1.uk(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);
            return HandleError(status, true, "FetchCurrent");
        }

        public bool FetchGT(int keyNum, bool doLock)
        {
            int status = Module1.up(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);
            return HandleError(status, true, "FetchGT");
        }

        public bool FetchGE(int keyNum, bool doLock)
        {
            int status = Module1.uo(DataFolder, (short) m_fileNum, (short) m_recNum, (short) keyNum, doLock);
            return HandleError(status, true, "FetchGE");
        }

        /// <summary>
        /// Clear makes the same Module1.un call but discards the result.
        /// </summary>
        public bool FetchDefaults()
        {
            int status = Module1.un(DataFolder, (short) m_fileNum, (short) m_recNum);
            return HandleError(status, true, "FetchDefaults");
        }

        public bool LockRecord()
        {
            int status = Module1.um(DataFolder, (short) m_fileNum, (short) m_recNum);
            return HandleError(status, true, "LockRecord");
        }

        public bool UnlockAllRecords()
        {
            int status = Module1.ul(DataFolder, (short) m_fileNum, (short) m_recNum);
            return HandleError(status, true, "UnlockAllRecords");
        }

        public void Clear()
        {
            int status = Module1.un(DataFolder, (short) m_fileNum, (short) m_recNum);
            HandleError(status, true, "Clear");
        }

        public void Delete()
        {
            int status = Module1.uh(DataFolder, (short) m_fileNum, (short) m_recNum);
            HandleError(status, true, "Delete");
        }

        public void FreeNotes()
        {
            int status = Module1.uz(DataFolder, (short) m_fileNum);
            HandleError(status, true, "FreeNotes");
        }

        public void FreeLinks()
        {
            int status = Module1.us(DataFolder, (short) m_fileNum);
            HandleError(status, true, "FreeLinks");
        }

        /// <summary>
        /// Both RLS calls forward the list unchanged to SetRLS and differ only in the policy value.
        /// </summary>
        public void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
            SetRLS(listOfFileAndAuthNumbers, RLS_AUTH_POLICY.RLS_AUTH_ENABLED_POLICY);
        }

        public void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
            SetRLS(listOfFileAndAuthNumbers, RLS_AUTH_POLICY.RLS_AUTH_DISABLED_POLICY);
        }

        /// <summary>
        /// Returns the raw int from Module1.uc without passing it through HandleError; no folder
        /// pointer is given.
        /// </summary>
        public int GetRLSStatus()
        {
            return Module1.uc((short) m_fileNum, (short) m_recNum, null);
        }

        /// <summary>
        /// Looks the description up once and caches it. With a null dictionary, null is returned
        /// and the lookup is tried again next time.
        /// </summary>
        public string Description()
        {
            if (m_recordDescription == null)
            {
                if (m_dict != null)
                {
                    RecordDef recDef = m_dict.GetRecordDef(m_recNum);
                    m_recordDescription = recDef.RecordDescription;
                }
            }
            return m_recordDescription;
        }

        /// <summary>
        /// Clears the native filter for this file and record first, then the inherited filter
        /// state.
        /// </summary>
        public override void ClearFilter()
        {
            Module1.sm(DataFolder, (short) m_fileNum, (short) m_recNum);
            base.ClearFilter();
        }
    }
}
