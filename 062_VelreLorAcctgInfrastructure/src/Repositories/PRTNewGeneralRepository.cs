using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;


namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Exposes the header record (type 1) of NEW.PRT, which holds the last run number used for new
	/// payroll batches.
	/// </summary>
	public class PRTNewGeneralRepository : RepositoryBase<PRTNewGeneral, short>, IPRTNewGeneralRepository
	{
        // Define the Repository Qualified Name and RecordNumber here 
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRTNewGeneralRepository";
        private const int RecordNum = 1;

        // Define the data mapper as well as a cache for the field defs
        private PRTNewGeneralDataMapper _dataMapper;
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        // dictionary of property (field) names to create nonfield labels.
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Last_Run", "Last Run"},
            {"File_Processed", "File Processed"},
            {"Checks_Printed", "Checks Printed"},
            {"Checks_Deposited", "Checks Deposited"},
        };

        /// <summary>
		/// Constructor
		/// </summary>
		public PRTNewGeneralRepository()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public PRTNewGeneralRepository(IPervasiveConnect connection)
		{
			OpenSession(connection.dataFolder, connection.GetFileNum("NEW.PRT", 1));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public PRTNewGeneralRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
		{
			// Rejects a null connection before the file number is read from it; a null data folder
			// is rejected after that read.
			if (connect == null) throw new ArgumentNullException("connect");

			_fileNum = connect.GetFileNum("NEW.PRT", 1);
			_dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
		}

		/// <summary>
		/// OpenSession
		/// </summary>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder, CursorMode.AutoCommit, "", "");
			_fileNum = fileNum;
		}

		/// <summary>
		/// This function will increment the Last_Run on the header and return 
		/// that value. This method should be used when a batch is created to 
		/// obtain a new batch number for a newly created batch.
		/// </summary>
		/// <returns></returns>
		public int IncrementAndReturnLastRun()
        {
            // Returns -1 when the file is not open, so callers must not treat the result as a
            // valid batch number without checking it.
            if (_fileNum == 0) return -1;

            var header = new GenericHeader<PRTNewGeneral>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PRTNewGeneral()};

            // The header is fetched with a lock so two batches cannot read the same Last_Run; e.g.
            // a stored 41 becomes 42 and 42 is returned.
            if (header.FetchCurrent(true))
            {
                header.Data.Last_Run++;

                var retval = header.Data.Last_Run;

                header.Update();
                // The header lock is released only after the increment has been written.
                header.ReleaseCurrent();

                return (int)retval;
            }
            else
            {
                throw new DataException("Data Conflict:  Cannot retrieve last batch.");
            }
		}

        /// <summary>
        /// Repository Qualified Name for this repository.
        /// </summary>
        public string QualifiedName
        {
            get
            {
                return QName;
            }
        }



		#region helper functions/classes

		/// <summary>
		/// Gets the data mapper.
		/// </summary>
		/// <value>
		/// The data mapper.
		/// </value>
		private PRTNewGeneralDataMapper DataMapper
		{
			get { return _dataMapper ?? (_dataMapper = new PRTNewGeneralDataMapper()); }
		}


        #endregion
    }
}
