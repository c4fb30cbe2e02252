/*
 * Binds one record of a numbered file to the native tsio routines. Each fetch, lock, clear and
 * delete passes the file and record numbers as shorts, then sends the native status through
 * HandleError to Module1.CheckTsioStatus with the operation name and a "... record" description.
 * The dictionary supplies the FileDef and the record description, which is looked up once and
 * cached until Initialize rebinds the object. Next and previous fetches honour the inherited
 * filter manager by reading on until a record passes. Field values and cached field definitions
 * come through the BaseRecord overrides at the end.
 */
using System.Collections;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Summary description for TsioRecord.
    /// </summary>
    /// 
    [ComVisible(false)]
    public sealed partial class TsioRecord : BaseRecord, IVirtualRecord
    {
        //
        // private NON-function members
        //
        private IVirtualDictionary m_dict;
        private FileDef m_fd;
        private string m_recordDescription;

        //
        // public function members
        //

        // constructor
        public TsioRecord(int fileNum, int recNum, IVirtualDictionary dict) : base(fileNum, recNum)
        {
            m_dict = dict;
            
            if (m_dict!=null)
                m_fd = m_dict.GetFileDef();
        }

        /// <summary>
        /// Rebinds a reused instance to another file and record. The cached description is cleared
        /// and refilled right away from the new dictionary, so m_dict must be assigned before
        /// GetRecordDescription runs.
        /// </summary>
        public void Initialize(int fileNum, int recNum, IVirtualDictionary dict)
        {
            m_fileNum = fileNum;
            m_recNum = recNum;
            m_dict = dict;
            m_recordDescription = null;

            GetRecordDescription();

            if (m_dict != null)
                m_fd = m_dict.GetFileDef();
        }

        private bool HandleError(short status, short dupKey, bool throwExceptionOnInvalidKey, string operation)
        {
            string recordDescription = GetRecordDescription();
            return Module1.CheckTsioStatus(status, dupKey, throwExceptionOnInvalidKey, operation, recordDescription);
        }
        private bool HandleError(short status, bool throwExceptionOnInvalidKey, string opearation)
        {
            string recordDescription = GetRecordDescription();
            return Module1.CheckTsioStatus(status, 0, throwExceptionOnInvalidKey, opearation, recordDescription);
        }

        /// <summary>
        /// CheckTsioStatus receives empty strings for both the operation and the description here.
        /// </summary>
        private bool HandleError(short status, bool throwExceptionOnInvalidKey)
        {
            string emptyString = "";
            return Module1.CheckTsioStatus(status, 0, throwExceptionOnInvalidKey, emptyString, emptyString);
        }

        /// <summary>
        /// A description of "Customer" yields "Customer record". With a null dictionary,
        /// Description returns null, which string.Format renders as empty, giving " record".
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
        /// Makes one native read. If a filter is active, each record the filter rejects triggers
        /// another read in the same direction, stopping when the filter accepts a record or a read
        /// returns a nonzero status. The last status decides the result, and doLock becomes the
        /// short flag 1 or 0.
        /// </summary>
        public bool FetchNext(int keyNum, bool doLock)
        {
            int status;

            status = Module1.tsio_rd_next((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));
            if (m_filterManager.InUse())
            {
                while (!m_filterManager.EvaluateRecord(this))
                {
                    status = Module1.tsio_rd_next((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));
                    if (status != 0)
                        break;
                }
            }

            return HandleError((short) status, true, "FetchNext");
        }

        /// <summary>
        /// Mirrors FetchNext with tsio_rd_previous, under the same filter loop.
        /// </summary>
        public bool FetchPrevious(int keyNum, bool doLock)
        {
            int status;

            status = Module1.tsio_rd_previous((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));
            if (m_filterManager.InUse())
            {
                while (!m_filterManager.EvaluateRecord(this))
                {
                    status = Module1.tsio_rd_previous((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));
                    if (status != 0)
                        break;
                }
            }

            return HandleError((short) status, true, "FetchPrevious");
        }

        /// <summary>
        /// This and the other positioned fetches make a single read and do not consult the filter.
        /// </summary>
        public bool FetchFirst(int keyNum, bool doLock)
        {
            int status;

            status = Module1.tsio_rd_first((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));	
            return HandleError((short) status, true, "FetchFirst");
        }

        public bool FetchLast(int keyNum, bool doLock)
        {
            int status;

            status = Module1.tsio_rd_previous((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));	
            return HandleError((short) status, true, "FetchLast");
        }

        /// <summary>
        /// The only fetch that passes false for throwExceptionOnInvalidKey.
        /// </summary>
        public bool FetchEQ(int keyNum, bool doLock)
        {
            int status;
            status = Module1.tsio_rd_record((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));	
            return HandleError((short) status, false, "FetchEQ");
        }

        public bool FetchCurrent(int keyNum, bool doLock)
        {
            int status;

            status = Module1.tsio_rd_current((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));	
            return HandleError((short) status, true, "FetchCurrent");
        }

        public bool FetchGT(int keyNum, bool doLock)
        {
            int status;

            status = Module1.tsio_rd_gt((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));	
            return HandleError((short) status, true, "FetchGT");
        }

        public bool FetchGE(int keyNum, bool doLock)
        {
            int status;

            status = Module1.tsio_rd_ge((short) m_fileNum, (short) m_recNum, (short) keyNum, (short) (doLock?1:0));	
            return HandleError((short) status, true, "FetchGE");
        }

        public bool FetchDefaults()
        {
            int status;

            status = Module1.tsio_init_record((short) m_fileNum, (short) m_recNum);		
            return HandleError((short) status, true, "FetchDefaults");
        }

        public bool LockRecord()
        {
            int status;

            status = Module1.tsio_lock_record((short) m_fileNum, (short) m_recNum);	
            return HandleError((short) status, true, "LockRecord");
        }

        public bool UnlockAllRecords()
        {
            int status;

            status = Module1.tsio_unlock_record((short) m_fileNum, (short) m_recNum, tsio_unlock_mode_type.TSIO_ALL_UNLOCK);
            return HandleError((short) status, true, "UnlockAllRecords");
        }

        /// <summary>
        /// Makes the same native call as FetchDefaults but discards the Boolean result, so only an
        /// exception from CheckTsioStatus reaches the caller.
        /// </summary>
        public void Clear()
        {
            int status;

            status = Module1.tsio_init_record((short) m_fileNum, (short) m_recNum);
            HandleError((short) status, true, "Clear");
        }

        public void Delete()
        {
            int status;

            status = Module1.tsio_del_record((short) m_fileNum, (short) m_recNum);
            HandleError((short) status, true, "Delete");
        }

        /// <summary>
        /// FreeNotes and FreeLinks pass the file number alone; no record number is given.
        /// </summary>
        public void FreeNotes()
        {
            int status;

            status = Module1.tsio_free_notes((short) m_fileNum);
            HandleError((short) status, true, "FreeNotes");
        }

        public void FreeLinks()
        {
            int status;

            status = Module1.tsio_free_file_links((short) m_fileNum);
            HandleError((short) status, true, "FreeLinks");
        }
    	
        /// <summary>
        /// The list is never read, so both RLS calls return with no effect.
        /// </summary>
        public void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
           // TSIO is legacy and will never be worked on as a part of RLS.
        }

        public void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
           // TSIO is legacy and will never be worked on as a part of RLS.
        }

        /// <summary>
        /// Looks the description up once and caches it. With a null dictionary nothing is cached,
        /// so each call returns null and the lookup is tried again next time.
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
            Module1.tsio_clear_filter((short) m_fileNum, (short) m_recNum);
            base.ClearFilter();
        }

        /// <summary>
        /// Only the returned status is checked; the field value is written directly into the
        /// caller's valueDef.
        /// </summary>
        public override unsafe void GetRawField(int fieldNumber, x_value_def* valueDef)
        {
            short fieldStatus;
            short status = Module1.tsio_get_field((short) m_fileNum, (short) m_recNum, (short) fieldNumber, valueDef, &fieldStatus);
            HandleError(status, true, "GetField");
        }

        /// <summary>
        /// Definitions are cached per field number in the inherited m_fields table. The first
        /// request fills a zeroed xio_fld_def through tsio_get_fld_def and wraps it in a
        /// SimpleFieldDefinition; later requests return the cached object. The lookup uses the file
        /// and field numbers only, not the record.
        /// </summary>
        protected override unsafe SimpleFieldDefinition GetFieldDefinition(int fieldNum)
        {
            SimpleFieldDefinition def = (SimpleFieldDefinition) m_fields[fieldNum];
            if (def == null)
            {
                xio_fld_def fld = default(xio_fld_def);
                HandleError(Module1.tsio_get_fld_def((short) m_fileNum, (short) fieldNum, &fld, 0), true, "GetFieldDefinition");
                def = new SimpleFieldDefinition(&fld);
                m_fields[fieldNum] = def;
            }
            return def;
        }
    }
}
