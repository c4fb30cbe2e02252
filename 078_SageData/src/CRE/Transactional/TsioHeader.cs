/*
 * Fetches, releases and updates one header through native tsio calls, and reads its fields and
 * field definitions. Each native status goes to Module1.CheckTsioStatus through HandleError, along
 * with a cached "<HeaderDescription> header" text that is built from the dictionary. The
 * dictionary may be null, and then the description and m_fd stay unset. Initialize lets one
 * instance be reused for another file and header number. FetchCurrent applies the base filter
 * after the native read.
 */
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// Summary description for TsioHeader.
    /// </summary>
    /// 
    [ComVisible(false)]
    public sealed partial class TsioHeader : BaseRecord, IVirtualHeader
    {
        //
        // private NON-function members
        //
        private IVirtualDictionary m_dict;
        private FileDef m_fd;
        /// <summary>
        /// Null means not built yet. With no dictionary it stays null, so the lookup is tried again
        /// on every call.
        /// </summary>
        private string m_headerDescription;

        //
        // public function members
        //

        public TsioHeader(int fileNum, int recNum, IVirtualDictionary dict) : base(fileNum, recNum)
        {
            m_dict = dict;

            // Without a dictionary, m_fd is unset and the description stays null.
            if (m_dict != null)
                m_fd = m_dict.GetFileDef();
        }

        /// <summary>
        /// Resets the description cache so it is rebuilt for the new header number.
        /// </summary>
        public void Initialize(int fileNum, int headNum, IVirtualDictionary dict)
        {
            m_fileNum = fileNum;
            m_recNum = headNum;
            m_dict = dict;
            m_headerDescription = null;

            // Called only to fill the cache; the returned string is discarded.
            GetHeaderDescription();

            if (m_dict != null)
                m_fd = m_dict.GetFileDef();
        }

        private bool HandleError(short status, string operation)
        {
            string headerDescription = GetHeaderDescription();
            // Always passes false for throwExceptionOnInvalidKey and 0 for the duplicate-key
            // value.
            return Module1.CheckTsioStatus(status, 0, false, operation, headerDescription);
        }

        private bool HandleError(short status)
        {
            // Reports through the single-argument overload, with no operation or description.
            return Module1.CheckTsioStatus(status);
        }
        
        /// <summary>
        /// A HeaderDescription of "Order" gives "Order header". The result is cached, so a later
        /// change to the dictionary's text is not seen until Initialize resets the cache.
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
            // doLock is sent as 1 or 0.
            short status = Module1.tsio_rd_header ((short) m_fileNum, (short) m_recNum, (short) (doLock ? 1 : 0));
            // When CheckTsioStatus returns false, the filter is skipped and the read counts as a
            // failure.
            if (!HandleError(status, "FetchCurrent"))
            {
                return false;
            }

            // A rejected header returns false after the native read happens.
            if (m_filterManager.InUse())
            {
                if (!m_filterManager.EvaluateRecord(this))
                {
                    if (doLock)
                    {
                        // Only a locked read is released, so a filtered-out header does not stay
                        // locked.
                        ReleaseCurrent();
                    }
                    return false;
                }
            }

            return true;
        }

        public void ReleaseCurrent()
        {
            short status = Module1.tsio_free_header((short) m_fileNum, (short) m_recNum);
            // The bool from HandleError is dropped, so callers learn of failures only from what
            // CheckTsioStatus does itself.
            HandleError(status, "ReleaseCurrent");
        }

        public void Update()
        {
            short status = Module1.tsio_wr_header((short) m_fileNum, (short) m_recNum);
            HandleError(status, "Update");
        }

        public override unsafe void GetRawField(int fieldNumber, x_value_def* valueDef)
        {
            short fieldStatus;
            short status = Module1.tsio_get_field((short) m_fileNum, (short) m_recNum, (short) fieldNumber, valueDef, &fieldStatus);
            HandleError(status, "GetField");
        }

        protected override unsafe SimpleFieldDefinition GetFieldDefinition(int fieldNum)
        {
            // m_fields caches definitions by field number. The first request asks the native side,
            // and later requests reuse the stored object.
            SimpleFieldDefinition def = (SimpleFieldDefinition) m_fields[fieldNum];
            if (def == null)
            {
                // Zeroed first, so when an error status does not throw, the definition is still
                // built and cached from a defined struct.
                xio_fld_def fld = default(xio_fld_def);
                HandleError(Module1.tsio_get_fld_def((short) m_fileNum, (short) fieldNum, &fld, 0), "GetFieldDefinition");
                def = new SimpleFieldDefinition(&fld);
                m_fields[fieldNum] = def;
            }
            return def;
        }
    }
}
