using Sage.Data.CRE;
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IAPVendor, as its data mapper fills it.
    /// </summary>
    public class APVendor : IAPVendor, INotifyLoadData
    {
        public string Vendor { get; set; }
        public string Name { get; set; }
        public string Contact1Email { get; set; }
        public string Contact2Email { get; set; }
        public Int16 Type { get; set; }
        public string ABCompanyID { get; set; }

        private bool _loadingData;

        public void BeginLoadData()
        {
            this._loadingData = true;
        }

        public void EndLoadData()
        {
            this._loadingData = false;
        }

        public bool HasDataLoaded()
        {
            return this._loadingData;
        }
    }
}
