/*
 * Reads the custom pick list of one field from record number 4 of the file looked up as TS.CTL.
 * Get walks key 0 from the field code and sorts each row into either the default item or the list
 * of choices. It stops at the first row of another code.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CtlCustomListRepository : EnhancedRepositoryBase<CtlCustomList, CtlCustomListKey>, ICtlCustomListRepository
    {
        public TSCustomList Get(ushort fieldCode)
        {
            const int promptKey = 0;

            if (fieldCode < 0)
            {
                return null;
            }

            var items = new List<string>();
            var defaultItem = string.Empty;
            // Only Field_Code is set, so FetchGE lands on the first row of that code or of a later
            // one. A code with no rows ends the loop at once and returns an empty list with an
            // empty default.
            var record = new GenericRecord<CtlCustomList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new CtlCustomList() { Field_Code = fieldCode } };

            for (var fetch = record.FetchGE(promptKey); fetch && record.Data.Field_Code == fieldCode; fetch = record.FetchNext(promptKey))
            {
                // A row flagged List_Default supplies the default and stays out of the list, and
                // if several are flagged the last one read wins.
                if (record.Data.List_Default)
                {
                    defaultItem = record.Data.List_Item;
                }
                else
                {
                    items.Add(record.Data.List_Item);
                }

                record.Data = new CtlCustomList();
            }

            return new TSCustomList() { Default = defaultItem, List = items };
        }
        //Dependency Injection capable constructors.
        public CtlCustomListRepository() { }

        public CtlCustomListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("TS.CTL"));
        }

        public CtlCustomListRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            // Uses the same TS.CTL lookup as the one-argument constructor, but the folder is
            // injected instead of taken from the connection.
            _fileNum = connection.GetFileNum("TS.CTL");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        private CtlCustomListDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new CtlCustomListDataMapper(GetFieldDef));

        protected override int RecordNum
        {
            get { return 4; }
        }
    }
}
