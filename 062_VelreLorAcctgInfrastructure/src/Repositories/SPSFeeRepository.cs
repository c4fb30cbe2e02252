using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Represents the SPSFeeRepository
    /// </summary>
    public class SPSFeeRepository : RepositoryBase<SPSFee, string>, ISPSFeeRepository
    {
        /// <summary>
        /// Fixed name rather than the type name, so it matches RepositoryQualifiedName on the
        /// entities even if the class is moved.
        /// </summary>
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.SPSFeeRepository";

        /// <summary>
        /// Opens the session.
        /// </summary>
        /// <param name="dataFolder">The data folder.</param>
        /// <param name="fileNum">The file num.</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
        }

        /// <summary>
        /// Adds the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void Add(SPSFee entity)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Gets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public override SPSFee Get(string key)
        {
            //pretend this is a repository
            _TempSPSFeeRepository temp = new _TempSPSFeeRepository();
            // Returns fixed sample data. Any key other than "1" or "2" gives null, and a null key
            // throws.
            return temp.Get(key);
        }

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void Remove(string key)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void Update(SPSFee entity)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Initializes the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Initialize(SPSFee entity)
        {
        }

        ///  <summary>
        ///  Gets the qualified name.
        ///  </summary>
        ///  <value>The qualified name.</value>
        public override string QualifiedName
        {
            // This is the registration key used by RepositoryUnitOfWork, so it must match
            // RepositoryQualifiedName on the entities.
            get { return _qualifiedName; }
        }

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<SPSFee> GetAll()
        {
            //pretend this is a repository
            _TempSPSFeeRepository temp = new _TempSPSFeeRepository();

            // Always exactly the two sample fees, keys "1" and "2".
            return new List<SPSFee>(){temp.Get("1"), temp.Get("2")};
        }
    }

    /// <summary>
    /// Represents the TempSPSFeeRepository
    /// </summary>
    internal class _TempSPSFeeRepository
    {
        /// <summary>
        /// Gets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public SPSFee Get(string key)
        {
            SPSFee fee = new SPSFee();

            // The keys are digits, so the case-insensitive comparison has no effect on the result.
            if (key.Equals("1", StringComparison.InvariantCultureIgnoreCase))
            {
                fee.Id = "1";
                fee.MerchantId = "1";
                fee.SPSPaymentTypeId = "1";

                return fee;
            }

            if (key.Equals("2", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only fee "2" sets FeePercent, FlatFee and GLAccount. Fee "1" keeps the defaults
                // from SPSFee.
                fee.Id = "2";
                fee.MerchantId = "1";
                fee.SPSPaymentTypeId = "2";
                fee.FeePercent = 1.05;
                fee.FlatFee = 1.50;
                fee.GLAccount = "101900";

                return fee;
            }

            // An unknown key gives null rather than throwing, and the caller must handle that.
            return null;
        }
    }
}
