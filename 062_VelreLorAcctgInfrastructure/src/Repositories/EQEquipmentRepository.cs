using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using AcctgInfra = VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository class for the EQEquipment entity
    /// </summary>
    public class EQEquipmentRepository : EnhancedRepositoryBase<EQEquipment, EQEquipmentKey>, IEQEquipmentRepository
    {
        /// <summary>
        /// Data mapper for Equipment entities
        /// </summary>
        private AcctgInfra.EQEquipmentDataMapper _dataMapper;

        /// <summary>
        /// Enhanced data mapper for Equipment entities
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            // The mapper takes GetFieldDef as a callback so it can resolve field definitions
            // through this repository's open file.
            get { return _dataMapper ?? (_dataMapper = new AcctgInfra.EQEquipmentDataMapper(GetFieldDef)); }
        }

        /// <summary>
        /// The index that identifies the collection of data fields
        /// </summary>
        protected override int RecordNum
        {
            get
            {
                return 1; // MASTER.EQM,RECORD:$1
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EQEquipmentRepository()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection">Connection to the database</param>
        public EQEquipmentRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.EQM", 0));
        }

        /// <summary>
        /// Constructs an instance of the EQEquipment repository
        /// </summary>
        /// <param name="connect"></param>
        /// <param name="dataFolder"></param>
        public EQEquipmentRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException(nameof(connect));
            }

            // This constructor stores the folder given, not one opened from connect.dataFolder.
            // The file number still comes from the connection.
            _fileNum = connect.GetFileNum("MASTER.EQM", 0);
            // Both arguments are checked, but _fileNum is assigned before dataFolder is checked.
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
    }
}
