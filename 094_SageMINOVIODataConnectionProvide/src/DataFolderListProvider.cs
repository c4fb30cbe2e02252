using System.Collections.Generic;
using System.Data;
using System.Security;
using Sage.Business.Security;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Utility
{
    /// <summary>
    /// The registered data folders (Config\CpL.xsr) that a user may open: those whose company
    /// access role ("Company (path) Company Access") the user is a member of.
    /// </summary>
    public class DataFolderListProvider
    {
        private readonly string _userName;
        private readonly SecureString _password;
        private readonly bool _includeHidden;

        public DataFolderListProvider(string userName, SecureString password, bool includeHidden)
        {
            _userName = userName;
            _password = password;
            _includeHidden = includeHidden;
        }

        /// <summary>The folders' paths, each with one trailing backslash.</summary>
        public string[] GetDataFolderList()
        {
            List<string> folders = new List<string>();
            DataTable table = CompanyListManager.GetDataFolders(_includeHidden ? CompanyListManager.HiddenState.ShowHidden : CompanyListManager.HiddenState.HideHidden);
            foreach (DataRow row in table.Rows)
            {
                string path = CompanyListManager.NormalizePath((string)row["DataFolderPath"]);
                string role = row["CompanyName"] + " (" + path + ") Company Access";
                if (SecurityServices.UserIsRoleMember(_userName, role))
                {
                    folders.Add(path);
                }
            }
            return folders.ToArray();
        }
    }
}
