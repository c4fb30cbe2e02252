/*
 * Gives access to one file's header and records through a single reused header object and a single
 * reused record object, both created once with number 0.
 */
namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// A Tsio Data File.
    /// </summary>
    public sealed class TsioData : IVirtualData
    {
        private int             m_fileNum;
        private IVirtualDictionary    m_dict;
        private IVirtualHeader     m_Header;
        private IVirtualRecord     m_Record;

        public TsioData(int fileNum, IVirtualDictionary dict)
        {
            m_fileNum = fileNum;
            m_dict    = dict;

            InitContainers();
        }

        public IVirtualHeader GetHeader(int num)
        {
            ((TsioHeader)m_Header).Initialize(m_fileNum, num, m_dict);
			// Every call reinitializes and returns the same instance, so a header obtained earlier
			// now shows the newly requested number; GetRecord behaves the same way.
			return m_Header;
        }

        public IVirtualRecord GetRecord(int num)
        {
			((TsioRecord)m_Record).Initialize(m_fileNum, num, m_dict);
			return m_Record;
        }

        /// <summary>
        /// Sets up the containers that will be returned during iteration.
        /// </summary>
        private void InitContainers()
        {
            this.m_Header = new TsioHeader(m_fileNum, 0, m_dict);
            this.m_Record = new TsioRecord(m_fileNum, 0, m_dict);
        }
    }
}
