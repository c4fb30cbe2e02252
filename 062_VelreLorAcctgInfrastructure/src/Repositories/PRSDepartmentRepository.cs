/*
 * Repository for PRSDepartment rows in record type 6 of the "SYSTEM.PRS" file. All reading and
 * writing comes from EnhancedRepositoryBase; this class supplies only the record number, the data
 * mapper and the ways to set up a session.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using Sage.Data.CRE.Transactional;
    using System;

    public class PRSDepartmentRepository : EnhancedRepositoryBase<VelreLor.AccountingCore.Entities.PRSDepartment, VelreLor.AccountingCore.Entities.PRSDepartmentKey>, VelreLor.AccountingCore.Interfaces.IPRSDepartmentRepository
    {
        private VelreLor.AcctgInfrastructure.DataMappers.PRSDepartmentDataMapper _dataMapper;

        protected override Sage.Data.CRE.IEnhancedDataMapper EnhancedDataMapper


        {
            get
            {
                // Created on first access with GetFieldDef as a delegate, and reused afterwards.
                return this._dataMapper ?? (this._dataMapper = new VelreLor.AcctgInfrastructure.DataMappers.PRSDepartmentDataMapper(GetFieldDef));
            }
        }

        protected override int RecordNum => 6;

        public PRSDepartmentRepository() : base()
        {
        }

        public PRSDepartmentRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }

        public PRSDepartmentRepository(IPervasiveConnect connect, Sage.Data.CRE.Transactional.IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new System.ArgumentNullException("connect");
            }
            // Uses the supplied data folder as given instead of opening one; a null value for
            // either argument throws ArgumentNullException.
            _fileNum = connect.GetFileNum("SYSTEM.PRS", 0);
            _dataFolder = (dataFolder ?? throw new System.ArgumentNullException("dataFolder"));
        }
    }
}
