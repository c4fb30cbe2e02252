/*
 * Holds a scanned file's full path and its tag. The file name and directory are split out only for
 * ToString, and if splitting the path throws, both stay empty.
 */
namespace Sage.Data.CRE.Transactional
{
    internal struct FileScanInfo
    {
        public string File;
        public object[] Tag;
        string m_filename;
        string m_directory;
        public FileScanInfo(string file, object[] tag)
        {
            File = file;
            Tag = tag;
            m_filename = "";
            m_directory = "";
            try
            {
                m_filename = System.IO.Path.GetFileName(File);
                m_directory = System.IO.Path.GetDirectoryName(File);
            }
            catch { }
        }
 
        public override string ToString()
        {
            return string.Format("File: '{0}', Path: '{1}'", m_filename, m_directory);
        }
    }
}
