/*
 * Republishes four values from the internal Constants class as read-only static properties, so
 * code outside the assembly can use them. CompanySecurityRole uses CompanyName and DataFolderPath
 * as column keys when it reads rows from the company tables.
 */
using Sage.Business.CRE.Internal;

namespace Sage.Business.CRE
{
    /// <summary>
    /// The CompanyManagementServiceConstants class holds the default values for the
    /// CompanyManagementService object.
    /// </summary>
    public static class CompanyManagementServiceConstants
    {
        #region Constants

        /// <summary>
        /// Each getter reads Constants again on every access rather than keeping its own field.
        /// </summary>
        static public string DataFolderPath
        {
            get
            {
                return Constants.DataFolderPath;
            }
        }

        static public string CompanyId
        {
            get
            {
                return Constants.CompanyId;
            }
        }

        static public string CompanyName
        {
            get
            {
                return Constants.CompanyName;
            }
        }

        static public string CompanyDatabaseName
        {
            get
            {
                return Constants.CompanyDatabaseName;
            }
        }
        #endregion
    }
}
