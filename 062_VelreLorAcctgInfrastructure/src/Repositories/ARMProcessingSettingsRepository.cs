using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Repository for the AR Processing Settings entity .
	/// </summary>
	/// <seealso cref="VelreLor.AccountingCore.Entities.ARMProcessingSettings" />
	/// <seealso cref="VelreLor.AccountingCore.Interfaces.IARMProcessingSettingsRepository" />
	public class ARMProcessingSettingsRepository : RepositoryBase<ARMProcessingSettings, short>, IARMProcessingSettingsRepository
	{
		/// <summary>
		/// The qualified name
		/// </summary>
		private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARMProcessingSettingsRepository";
		/// <summary>
		/// The data mapper
		/// </summary>
		private ARMProcessingSettingsDataMapper _dataMapper;
		/// <summary>
		/// Initializes this instance with specified data folder and file number;
		/// </summary>
		/// <param name="dataFolder">The data folder.</param>
		/// <param name="fileNum">The file number.</param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// A file number of zero makes IncrementAndReturnLastBatch return an empty string
			// without touching the file.
			this._dataFolder = new DataFolder(dataFolder, CursorMode.ObjectLevel);
			this._fileNum = fileNum;
		}

		#region Properties
		/// <summary>
		/// Gets the data mapper for processing settings.
		/// </summary>
		private ARMProcessingSettingsDataMapper DataMapper
		{
			get
			{
				if (this._dataMapper == null)
				{
					this._dataMapper = new ARMProcessingSettingsDataMapper();
				}
				return this._dataMapper;
			}
		}
		#endregion Properties



        /// <summary>
        /// Increments the last batch number by one and returns the next number.
        /// </summary>
        /// <returns>Returns a string representing the next incremented batch number.</returns>
        public string IncrementAndReturnLastBatch()
        {
            string nextBatchNum = string.Empty;
            if (this._fileNum != 0)
            {
                // Can only have one instance of the processing settings
                GenericHeader<ARMProcessingSettings> gHead = new GenericHeader<ARMProcessingSettings>(this._fileNum, this._dataFolder, 1, this.DataMapper);
                gHead.Data = new ARMProcessingSettings();
                // lock the record, for update.
                bool isOk = gHead.FetchCurrent(true);
                if (isOk)
                {
                    // LastBatch is stored as text and must parse as an unsigned number. For
                    // example, "41" becomes "42"; text that does not parse throws before anything
                    // is written.
                    ulong lastBatch = Convert.ToUInt64(gHead.Data.LastBatch);
                    lastBatch++;
                    gHead.Data.LastBatch = lastBatch.ToString();
                    // The returned value is the new number, not the one that was stored before.
                    nextBatchNum = gHead.Data.LastBatch;
                    gHead.Update();
                    // release the record
                    gHead.ReleaseCurrent();
                }
                else
                {
                    // A failed locked read throws rather than return a number that could repeat.
                    throw new DataException("Data Conflict:  Cannot retrieve last batch.");
                }
            }
            return nextBatchNum;
        }
        #region IRepository Members
        /// <summary>
        /// Gets the qualified name.
        /// </summary>
        public override string QualifiedName { get { return _qualifiedName; } }
        #endregion
    }
}
