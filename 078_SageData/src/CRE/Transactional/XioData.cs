namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// A Xio Data File.
    /// </summary>
    public sealed class XioData : IVirtualData
    {
        /// <summary>
        /// The header and record are single reused containers; each Get call re-initializes and
        /// returns the same instance.
        /// </summary>
        private IVirtualDataFolder m_df;
        private int m_fileNum;
        private IVirtualDictionary m_dict;
        private IVirtualHeader     m_Header;
        private IVirtualRecord     m_Record;
        
        public XioData(IVirtualDataFolder df, int fileNum, IVirtualDictionary dict)
        {
            m_df      = df;
            m_fileNum = fileNum;
            m_dict    = dict;

            InitContainers();
        }

        /// <summary>
        /// Callers must finish with a returned header before the next call, because the same object
        /// is overwritten.
        /// </summary>
        public IVirtualHeader GetHeader(int num)
        {
			// always use the same XioHeader and reset the variables
			// within.
			((XioHeader)m_Header).Initialize(m_df, m_fileNum, num, m_dict);
			return m_Header;
        }

        public IVirtualRecord GetRecord(int num)
        {
			// do the same as GetHeader...
			((XioRecord)m_Record).Initialize(m_df, m_fileNum, num, m_dict);
			return m_Record;
		}

        /// <summary>
        /// Sets up the containers that will be returned during iteration.
        /// </summary>
        private void InitContainers()
        {
            this.m_Header = new XioHeader(m_df, m_fileNum, 0, m_dict);
            this.m_Record = new XioRecord(m_df, m_fileNum, 0, m_dict);
        }
    }
}
