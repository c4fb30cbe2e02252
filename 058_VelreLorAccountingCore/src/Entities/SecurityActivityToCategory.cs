/*
 * Pairs a SecurityActCategoryId with a SecurityAcivityId in a private struct, and its setters
 * raise no change notifications. BeginLoadData and EndLoadData set and clear one flag that
 * HasDataLoaded returns unchanged, so it reads true only between those calls and false before
 * either.
 */
using Sage.Data.CRE;

namespace VelreLor.AccountingCore.Entities
{
    public class SecurityActivityToCategory : INotifyLoadData
    {
        private SecurityActivityToCategoryData currentData;
        private bool _loadingData;

        public string SecurityActCategoryId
        {
            get { return currentData._SecurityActCategoryId; }
            set { currentData._SecurityActCategoryId = value; }
        }
        public string SecurityAcivityId
        {
            get { return currentData._SecurityAcivityId; }
            set { currentData._SecurityAcivityId = value; }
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

        private struct SecurityActivityToCategoryData
        {
            internal string _SecurityActCategoryId;
            internal string _SecurityAcivityId;
        }
    }
}
