/*
 * Holds one job's record values (its job key, status, billing and cost-group codes, and
 * job-to-date billed and paid amounts) as plain get/set properties. It also tracks whether a data
 * load is in progress through one flag that the load-notification methods toggle.
 */
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
    public class JobDetail : IJobDetail, INotifyLoadData
	{
        #region Private and public variables
        private string _Job;
        private short _Status;
        private short _BillingMethod;
        private short _BillingLevel;
        private short _CostAccountGroup;
        private double _JTDWorkBilled;
        private double _JTDDollarsPaid;

        public string Job { get { return _Job; } set { _Job = value; } }
        public short Status { get { return _Status; } set { _Status = value; } }
        public short BillingMethod { get { return _BillingMethod; } set { _BillingMethod = value; } }
        public short BillingLevel { get { return _BillingLevel; } set { _BillingLevel = value; } }
        public short CostAccountGroup { get { return _CostAccountGroup; } set { _CostAccountGroup = value; } }
        public double JTDWorkBilled { get { return _JTDWorkBilled; } set { _JTDWorkBilled = value; } }
        public double JTDDollarsPaid { get { return _JTDDollarsPaid; } set { _JTDDollarsPaid = value; } }

        /// <summary>
        /// True only between a BeginLoadData call and the next EndLoadData call, and false before
        /// any load begins.
        /// </summary>
        private bool _loadingData;
        #endregion


        #region INotifyLoadData Members

        public void BeginLoadData()
        {
            _loadingData = true;
        }

        public void EndLoadData()
        {
            _loadingData = false;
        }

        /// <summary>
        /// Returns the in-progress flag, so it is true during a load and false once EndLoadData has
        /// run.
        /// </summary>
        public bool HasDataLoaded()
        {
            return _loadingData;
        }

        #endregion
    }

}
