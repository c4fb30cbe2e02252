using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Represents the SPSPaymentTypeRepository of type <see cref="SPSPaymentType"/>
    /// </summary>
    public class SPSPaymentTypeRepository : RepositoryBase<SPSPaymentType, string>, ISPSPaymentTypeRepository
    {
        /// <summary>
        /// Fixed name that must match RepositoryQualifiedName on the entities for the unit of work
        /// to find this repository.
        /// </summary>
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.SPSPaymentTypeRepository";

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
        public override void Add(SPSPaymentType entity)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Gets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public override SPSPaymentType Get(string key)
        {
            //pretend this is a repository
            _TempSPSPaymentTypeRepository temp = new _TempSPSPaymentTypeRepository();
            // Returns fixed sample data. Any key other than "1" to "4" gives null, and a null key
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
        public override void Update(SPSPaymentType entity)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Initializes the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Initialize(SPSPaymentType entity)
        {
        }

        ///  <summary>
        ///  Gets the qualified name.
        ///  </summary>
        ///  <value>The qualified name.</value>
        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<SPSPaymentType> GetAll()
        {
            //pretend this is a repository
            _TempSPSPaymentTypeRepository temp = new _TempSPSPaymentTypeRepository();

            // Always exactly the four sample payment types, in key order "1" to "4".
            return new List<SPSPaymentType>(){temp.Get("1"), temp.Get("2"), temp.Get("3"), temp.Get("4")};
        }
    }

    /// <summary>
    /// Represents the TempSPSPaymentTypeRepository
    /// </summary>
    internal class _TempSPSPaymentTypeRepository
    {
        /// <summary>
        /// Gets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public SPSPaymentType Get(string key)
        {
            // A new instance is created on every call, so callers never share one object.
            SPSPaymentType type = new SPSPaymentType();

            // Each type's Id and Number hold the same value, the key text.
            if (key.Equals("1", StringComparison.InvariantCultureIgnoreCase))
            {
                type.Id = "1";
                type.PaymentName = "Visa";
                type.Number = "1";
                return type;
            }

            if (key.Equals("2", StringComparison.InvariantCultureIgnoreCase))
            {
                type.Id = "2";
                type.PaymentName = "Master Card";
                type.Number = "2";
                return type;
            }

            if (key.Equals("3", StringComparison.InvariantCultureIgnoreCase))
            {
                type.Id = "3";
                type.PaymentName = "American Express";
                type.Number = "3";
                return type;
            }

            if (key.Equals("4", StringComparison.InvariantCultureIgnoreCase))
            {
                type.Id = "4";
                type.PaymentName = "ACH";
                type.Number = "4";
                return type;
            }

            // An unknown key gives null rather than throwing, and the caller must handle that.
            return null;
        }
    }
}
