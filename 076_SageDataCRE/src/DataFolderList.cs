using System.Collections.Generic;

namespace Sage.Data.CRE
{
    /// <summary>
    /// The data folders of the company register (Config\CpL.xsr), in register order.
    /// </summary>
    public class DataFolderList
    {
        private readonly List<IDataFolderInfo> _items = new List<IDataFolderInfo>();

        public int Count
        {
            get { return _items.Count; }
        }

        public IDataFolderInfo GetItem(int index)
        {
            return _items[index];
        }

        /// <summary>
        /// Loads every registered folder, hidden ones too, without asking whether the current user
        /// may open it.
        /// </summary>
        public void LoadWithoutAccessibilityCheck()
        {
            _items.Clear();
            foreach (Company company in CompanyList.GetList().Companies)
            {
                foreach (DataFolderHintPath path in company.DataFolders)
                {
                    _items.Add(path);
                }
            }
        }
    }
}
