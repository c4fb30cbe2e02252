/*
 * Holds one process-wide string, null until assigned, shared by every caller with no locking.
 */
namespace Sage.MINOVIO.WebServices.Framework
{
    public class MetaData
    {
        private static string _companyAndPersonMetaData;

        public static string CompanyAndPersonMetaData
        {
            get
            {
                return _companyAndPersonMetaData;
            }
            set
            {
                _companyAndPersonMetaData = value;
            }
        }
    }
}
