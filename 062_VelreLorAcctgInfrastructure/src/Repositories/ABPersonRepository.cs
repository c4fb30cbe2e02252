/*
 * Serves ABPerson records from MASTER.ABM; reading and writing are inherited from
 * EnhancedRepositoryBase. This class supplies the record number, a lazily built mapper, and the
 * file and folder wiring.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class ABPersonRepository : EnhancedRepositoryBase<ABPerson, ABPersonKey>, IABPersonRepository
    {
        ABPersonDataMapper _dataMapper;
        /// <summary>
        /// The mapper gets a callback into the base GetFieldDef, so it can look up field metadata
        /// by path when it needs it.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new ABPersonDataMapper((path) => GetFieldDef(path)));
        protected override int RecordNum
        {
            get { return 6; }
        }

        public ABPersonRepository()
        {

        }
        public ABPersonRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM"));
        }
        /// <summary>
        /// Takes an injected virtual data folder instead of building one from a path; both
        /// arguments must be non-null.
        /// </summary>
        public ABPersonRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null) throw new ArgumentNullException("connection");

            _fileNum = connection.GetFileNum("MASTER.ABM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        /// <summary>
        /// Wraps the contact id in a key and reuses the inherited key lookup.
        /// </summary>
        public ABPerson Get(string contact_id)
        {
            return Get(new ABPersonKey { Contact_ID = contact_id });
        }
    }
}
