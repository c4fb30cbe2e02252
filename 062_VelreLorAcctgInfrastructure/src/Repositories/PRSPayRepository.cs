/*
 * Reads pay-type records from the SYSTEM.PRS file, either as whole lists or as filtered subsets.
 * Each read opens a GenericRecord on record slot 1, with the lazily built PRSPayDataMapper, and
 * walks the file with FetchFirst and FetchNext. A fresh PRSPay is swapped in before each
 * FetchNext, so every list entry is a separate object. Unlike the allocated-hours repository, a
 * zero _fileNum makes these methods throw NotImplementedException rather than return an empty
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Provide strictly CRUD operations on PRSPayType.
    /// </summary>
    public class PRSPayRepository : EnhancedRepositoryBase<PRSPay, PRSPayKey>, IPRSPayRepository
    {
        private PRSPayDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            // The mapper is given GetFieldDef so it can look up field definitions from the base
            // class.
            get { return _dataMapper ?? (_dataMapper = new PRSPayDataMapper(GetFieldDef)); }
        }
        
        protected override int RecordNum
        {
            get { return 1; }
        }

        #region Constructors
        /// <summary>
        /// A default constructor.
        /// </summary>
        public PRSPayRepository() { }
        /// <summary>
        /// A creation constructor where the caller already has a connection to Pervasive.
        /// </summary>
        public PRSPayRepository(IPervasiveConnect connection)
        {
            // The connection supplies both the data folder and the file number of SYSTEM.PRS.
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS"));
        }
        #endregion

        #region Constructors (for use in C/AL)
        /// <summary>
        /// A Constructor that takes the file from an existing connection and uses the given data folder.
        /// </summary>
        public PRSPayRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");
            // connect is null-checked first, so GetFileNum is never called on a null reference.
            _fileNum = connect.GetFileNum("SYSTEM.PRS");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion

        /// <summary>
        /// Gets all PR Pay Types.
        /// </summary>
        /// <returns>A collection of all Pay Types.</returns>
        public IEnumerable<PRSPay> GetList()
        {
            // Passing null means no limit, so every record is returned.
            return GetList(null);
        }
        public IEnumerable<PRSPay> GetList(int take)
        {
            // The cast to int? sends the call to the private overload; without it, the call would
            // resolve to this method and recurse.
            return GetList((int?)take);
        }
        public IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary)
        {
            // The full list is loaded and then filtered in memory; records need a Pay_Type
            // strictly below value and a Salary flag equal to salary.
            IEnumerable<PRSPay> prSPays = GetList();
            List<PRSPay> prSPayList = new List<PRSPay>();
            foreach (PRSPay prSPay in prSPays)
            {
                if (prSPay.Pay_Type < value && prSPay.Salary.Equals(salary))
                {
                    prSPayList.Add(prSPay);
                }
            }
            return (prSPayList);
        }

        public IEnumerable<PRSPay> GetPayIDSelectList(bool hasDefaultCategory)
        {
            if (_fileNum == 0) throw new NotImplementedException();

            // sets up the initial list
            List<PRSPay> payIDList = new List<PRSPay>();

            // set up a new PRSPay record, and read the first one from file
            var recEjHeader = new GenericRecord<PRSPay>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSPay() };
            var isSuccess = recEjHeader.FetchFirst();

            // for each record matching the conditions, add the new value to payIDList
            if (hasDefaultCategory)
            {
                while (isSuccess)
                {
                    // With a default category required, a record qualifies only when its Pay_Type
                    // is below 3 and its JC_Category is not blank.
                    if ((recEjHeader.Data.Pay_Type < 3) && !(String.IsNullOrWhiteSpace(recEjHeader.Data.JC_Category)))
                    {
                        // Only Pay_ID and Description are copied, so the other fields of returned
                        // items keep their default values.
                        payIDList.Add(new PRSPay { Pay_ID = recEjHeader.Data.Pay_ID, Description = recEjHeader.Data.Description });
                    }
                    recEjHeader.Data = new PRSPay();
                    isSuccess = recEjHeader.FetchNext();
                }
            }
            else
            {
                while (isSuccess)
                {
                    if (recEjHeader.Data.Pay_Type < 3)
                    {
                        payIDList.Add(new PRSPay { Pay_ID = recEjHeader.Data.Pay_ID, Description = recEjHeader.Data.Description });
                    }
                    recEjHeader.Data = new PRSPay();
                    isSuccess = recEjHeader.FetchNext();
                }
            }

            // return the final list
            return payIDList;
        }
        private IEnumerable<PRSPay> GetList(int? take)
        {
            if (_fileNum == 0) throw new NotImplementedException();
            List<PRSPay> PRSPays = new List<PRSPay>();
            var recEjHeader = new GenericRecord<PRSPay>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSPay() };
            var isSuccess = recEjHeader.FetchFirst();
            while (isSuccess)
            {
                if (take != null)
                {
                    // The count is tested after the record has been fetched, and then decremented.
                    // With take 2, records one and two pass (2 becomes 1, then 1 becomes 0), and
                    // the third stops the loop. A take of zero or less returns an empty list.
                    if (take-- <= 0) break;
                }
                PRSPays.Add(recEjHeader.Data);
                recEjHeader.Data = new PRSPay();
                isSuccess = recEjHeader.FetchNext();
            }
            return PRSPays;
        }
    }
}
