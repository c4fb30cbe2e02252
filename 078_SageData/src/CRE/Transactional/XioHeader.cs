/*
 * Wraps one header of a numbered file around short-named Module1 routines. Most of them also take
 * the data folder's native handle as a raw pointer, so the folder object must be set before any
 * fetch, release or field read. Each status goes through HandleError, which calls
 * Module1.CheckXioStatus with throwExceptionOnInvalidKey false and a cached "... header"
 * description built from the dictionary's HeadDef. FetchCurrent adds a filter check after the
 * read, and field definitions are cached per field number.
 */
using System.Data.SqlTypes;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Summary description for XioHeader.
    /// </summary>
    /// 
    [ComVisible(false)]
    public sealed unsafe partial class XioHeader : BaseRecord, IVirtualHeader
    {
        //
        // private NON-function members
        //
        private IVirtualDataFolder m_df;
        private IVirtualDictionary m_dict;
        private FileDef m_fd;
        private string m_headerDescription;
        

        //
        // protected function members
        //
        protected override void* DataFolder
        {
            get
            {
                // Read from the folder's Handle on every call, so rebinding m_df through
                // Initialize changes the pointer used by the next native call.
                return m_df.Handle.ToPointer();
            }
        }
      
        //
        // public function members
        //

        public XioHeader(IVirtualDataFolder df, int fileNum, int headNum, IVirtualDictionary dict) : base(fileNum, headNum)
        {
            m_df = df;
            m_dict = dict;
            
            if (m_dict != null)
                m_fd = m_dict.GetFileDef();
        }

        public void Initialize(IVirtualDataFolder df, int fileNum, int headNum, IVirtualDictionary dict)
        {
            m_df = df;
            m_fileNum = fileNum;
            // The header number is stored in the inherited record-number field, which HeaderNum
            // and each native call read.
            m_recNum = headNum;
            m_dict = dict;
            m_headerDescription = null;
           
            GetHeaderDescription();
            
            if (m_dict != null)
                m_fd = m_dict.GetFileDef();
        }
        
        private bool HandleError(int status, string operation)
        {
            string headerDescription = GetHeaderDescription();
            return Module1.CheckXioStatus(status, 0, false, operation, headerDescription, 0);
        }

        private bool HandleError(int status)
        {
            return HandleError(status, "");
        }

        /// <summary>
        /// Builds and caches "&lt;HeaderDescription&gt; header" once, so "Invoice" gives "Invoice
        /// header". With no dictionary nothing is cached and null is returned, which CheckXioStatus
        /// then receives as the description.
        /// </summary>
        private string GetHeaderDescription()
        {
            if (m_headerDescription == null)
            {
                if (m_dict != null)
                {
                    HeadDef headDef = m_dict.GetHeadDef(m_recNum);
                    m_headerDescription = string.Format("{0} header", headDef.HeaderDescription);
                }
            }

            return m_headerDescription;
        }

        public int HeaderNum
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

        public bool FetchCurrent(bool doLock)
        {
            // The filter is checked after the native read, against the header just read. A
            // rejected header returns false, its lock released.
            int status = Module1.ub(DataFolder, (short) m_fileNum, (short) m_recNum, doLock);
            bool result = HandleError(status, "FetchCurrent");

            if (result && m_filterManager.InUse())
            {
                if (!m_filterManager.EvaluateRecord(this))
                {
                    if (doLock)
                    {
                        ReleaseCurrent();
                    }
                    return false;
                }
            }
        
            return result;
        }

        public void ReleaseCurrent()
        {
            int status = Module1.ua(DataFolder, (short) m_fileNum, (short) m_recNum);
            HandleError(status, "ReleaseCurrent");
        }

        public void Update()
        {
	        // Only the file and header numbers are passed to this call; no folder pointer is
	        // given.
	        int status = Module1.tz((short) m_fileNum, (short) m_recNum);
            HandleError(status, "Update");
        }

        public override void GetRawField(int fieldNumber, x_value_def* valueDef)
        {
            int status = Module1.uf(DataFolder, (short) m_fileNum, (short) m_recNum, (short) fieldNumber, valueDef);
            HandleError(status, "GetField");
        }

        /// <summary>
        /// The first request passes the address of a zeroed xio_fld_def to Module1.te along with
        /// the folder pointer and wraps the result. Later requests reuse the cached
        /// SimpleFieldDefinition from m_fields.
        /// </summary>
        protected override SimpleFieldDefinition GetFieldDefinition(int fieldNum)
        {
            SimpleFieldDefinition def = (SimpleFieldDefinition) m_fields[fieldNum];
            if (def == null)
            {
                xio_fld_def fld = default(xio_fld_def);
                HandleError(Module1.te(DataFolder, (short) m_fileNum, (short) fieldNum, &fld), "GetFieldDefinition");
                def = new SimpleFieldDefinition(&fld);
                m_fields[fieldNum] = def;
            }
            return def;
        }
    }
}
