/*
 * Holds a security activity category's id, name and parent id as three strings in a private
 * struct; the setters write the struct directly and raise no change notifications. The
 * INotifyLoadData methods toggle a single flag: BeginLoadData sets it, EndLoadData clears it, and
 * HasDataLoaded returns it unchanged, so it reads true only between those two calls and false
 * before either.
 */
using Sage.Data.CRE;

namespace VelreLor.AccountingCore.Entities
{
    public class SecurityActivityCategory : INotifyLoadData
    {
        private SecurityActivityCategoryData currentData;
        private bool _loadingData;

        public string SecurityActCategoryId
        {
            get { return currentData._SecurityActCategoryId; }
            set { currentData._SecurityActCategoryId = value; }
        }
        public string SecurityActCategoryName
        {
            get { return currentData._SecurityActCategoryName; }
            set { currentData._SecurityActCategoryName = value; }
        }
        public string ParentSecurityActCatId
        {
            get { return currentData._ParentSecurityActCatId; }
            set { currentData._ParentSecurityActCatId = value; }
        }

        public void BeginLoadData()
        {
            _loadingData = true;
        }

        public void EndLoadData()
        {
            _loadingData = false;
        }

        public bool HasDataLoaded()
        {
            return _loadingData;
        }

        private struct SecurityActivityCategoryData
        {
            internal string _SecurityActCategoryId;
            internal string _SecurityActCategoryName;
            internal string _ParentSecurityActCatId;
        }
    }
}
