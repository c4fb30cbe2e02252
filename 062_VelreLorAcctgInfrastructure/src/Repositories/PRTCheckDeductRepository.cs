/*
 * Reads check-deduction records for one employee through the shared enhanced repository base,
 * which supplies the file number, data folder and data mapper. The mapper is built on first use
 * with the base's field-definition lookup, and GetEmployeeDeducts walks the file forward from a
 * key that holds only the employee.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRTCheckDeductRepository : EnhancedRepositoryBase<PRTCheckDeduct, PRTCheckDeductKey>, IPRTCheckDeductRepository
    {
        private PRTCheckDeductDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                // Created once on first access and reused for every later call.
                return _dataMapper ?? (_dataMapper = new PRTCheckDeductDataMapper(GetFieldDef));
            }
        }
        protected override int RecordNum => 5;

        public PRTCheckDeductRepository()
        {

        }

        /// <summary>
        /// Returns an empty list when no file is open (_fileNum is 0).
        /// </summary>
        public IEnumerable<PRTCheckDeduct> GetEmployeeDeducts(string employee)
        {
            var deducts = new List<PRTCheckDeduct>();

            if (_fileNum != 0)
            {
                var key = new PRTCheckDeduct()  { Employee = employee };

                var record = new GenericRecord<PRTCheckDeduct>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = key };
                
                // Starts at the first record whose key is at or after the employee-only key on
                // index 0.
                var found = record.FetchGE(0);
                while (found)
                {
                    // Stops at the first record whose Employee differs, so only the run of records
                    // that begins at the key position is returned.
                    if (record.Data.Employee != employee) break;
                    deducts.Add(record.Data);
                    // A fresh object goes into the record before the next fetch, so the one
                    // already added to the list is not filled with the next row.
                    record.Data = new PRTCheckDeduct();
                    found = record.FetchNext(0);
                }
            }
            return deducts;
        }
    }
}
