using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Repository for the AR Distribution entity .
	/// </summary>
	/// <seealso cref="VelreLor.AccountingCore.Entities.ARDistribution" />
	/// <seealso cref="VelreLor.AccountingCore.Interfaces.IARDistributionRepository" />
	public class ARDistributionRepository : RepositoryBase<ARDistribution, ARDistributionKey>, IARDistributionRepository
	{
		/// <summary>
		/// The qualified name
		/// </summary>
		private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARDistributionRepository";
		/// <summary>
		/// The record number
		/// </summary>
		private const int _recordNum = 3;
		/// <summary>
		/// The data mapper
		/// </summary>
		private ARDistributionDataMapper _dataMapper;

		/// <summary>
		/// Initializes this instance with specified data folder and file number;
		/// </summary>
		/// <param name="dataFolder">The data folder.</param>
		/// <param name="fileNum">The file number.</param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// Each call replaces the folder and file number; a file number of zero leaves every
			// read and write below as a no-op that returns empty, null or nothing.
			this._dataFolder = new DataFolder(dataFolder, CursorMode.ObjectLevel);
			this._fileNum = fileNum;
		}

		/// <summary>
		/// Gets all distributions for invoice.
		/// </summary>
		/// <param name="invoiceKey">The invoice key.</param>
		/// <returns>Returns an enumeration containing ARDistribution objects. If no objects are retrieved
		/// returns an empty enumeration</returns>
		public IEnumerable<ARDistribution> GetAllDistributionsForInvoice(ARStatusKey invoiceKey)
		{
			List<ARDistribution> distributions= new List<ARDistribution>();
			if (this._fileNum != 0)
			{
				// Every call opens a fresh record over record type 3 of the file, so no cursor or
				// lock state carries over between methods.
				GenericRecord<ARDistribution> gRec = new GenericRecord<ARDistribution>(this._fileNum, this._dataFolder, _recordNum, this.DataMapper);
				gRec.Data = new ARDistribution();
				gRec.Data.Customer = invoiceKey.Customer;
				// The search key is seeded with the invoice's customer, date and sequence plus
				// distribution sequence zero, so FetchGE on index 15 lands on the first
				// distribution of this invoice.
				gRec.Data.StatusType = (short)ARDistribution.StatusTypeValues.Invoice;
				gRec.Data.StatusDate = invoiceKey.StatusDate;
				gRec.Data.StatusSeq = invoiceKey.StatusSeq;
				gRec.Data.DistSeq = 0;
				int prevSeq = 0;
				bool isOk = gRec.FetchGE(15, false);
				// The scan stops at the first record whose key prefix differs from the invoice,
				// which relies on index 15 ordering records by customer, type, date and sequence.
				while (isOk && gRec.Data.Customer.Equals(invoiceKey.Customer, System.StringComparison.CurrentCultureIgnoreCase) 
					&& gRec.Data.StatusType == (short)ARDistribution.StatusTypeValues.Invoice 
					&& gRec.Data.StatusDate.Equals(invoiceKey.StatusDate) && gRec.Data.StatusSeq == invoiceKey.StatusSeq)
				{
                    double amountRetainageDiff = 0;
                    // Retainage is added into the amount only for amount types other than
                    // net/gross and amount billed. For example, an amount of 100 with retainage 10
                    // is returned as 110.
                    if (gRec.Data.AmountType != (short)TotalType.NetOrGross && gRec.Data.AmountType != (short)TotalType.AmountBilled)
                    {
                        amountRetainageDiff = gRec.Data.Retainage;
                    }
					// Records sharing a distribution sequence are folded into one list entry, so
					// the result holds one item per distinct sequence.
					if (gRec.Data.DistSeq != prevSeq || distributions.Count == 0)
					{
                        gRec.Data.Amount += amountRetainageDiff;
                        prevSeq = gRec.Data.DistSeq;
                        distributions.Add(gRec.Data);
						// A new object is needed after each add, because the next fetch would
						// otherwise overwrite the entity just stored in the list.
						gRec.Data = new ARDistribution();
                    }
					else
					{
                        // Combine the retainage and misc amounts if they are in the same distribution item (applies to TRM invoice)
						distributions[distributions.Count - 1].Amount += gRec.Data.Amount + amountRetainageDiff;
					}
					isOk = gRec.FetchNext(15, false);
				}
			}
			return distributions;
        }

        #region Other methods
        /// <summary>
        /// Gets the item alpha descriptions from the dictionary given the field name
        /// </summary>
        /// <param name="fieldName">The field name on the C/R/E file.</param>
        /// <returns>Returns a list of item alphadescriptions.
        /// If no descriptions are retrieved the list is empty</returns>
        public IList<string> GetItemAlphaList(string fieldName)
        {
            List<string> retList = new List<string>();
            if (this._fileNum != 0)
            {
                try
                {
                    GenericRecord<ARDistribution> gRec =
                        new GenericRecord<ARDistribution>(this._fileNum, this._dataFolder, _recordNum, this.DataMapper);
                    // Any failure here, such as an unknown field name, is swallowed by the catch
                    // below, and the caller gets an empty list.
                    int fieldNum = gRec.Dictionary.GetFieldNum(fieldName);
                    FieldDef fldDef = gRec.Dictionary.GetFieldDef(fieldNum);
                    string fieldType = fldDef.FieldType;
                    // Only radio, list and combo fields carry item labels; any other field type
                    // returns an empty list.
                    if (fieldType == "X_RADIO" || fieldType == "X_LIST" || fieldType == "X_COMBO")
                    {
                        // Item numbers are 1-based and run through NumItems inclusive.
                        for (int i = 1; i <= fldDef.NumItems; i++)
                        {
                            ItemAlpha itemAlpha = gRec.Dictionary.GetItemAlpha(fieldNum, i);
                            retList.Add(itemAlpha.ItemDesc);
                        }
                    }
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            return retList;
        }
        #endregion Other methods

        #region IRepository Members
        /// <summary>
        /// Gets a distribution given a distribution seq.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Returns the distribution.</returns>
        public override ARDistribution Get(ARDistributionKey key)
		{
			if (this._fileNum != 0)
			{
				GenericRecord<ARDistribution> gRec = new GenericRecord<ARDistribution>(this._fileNum, this._dataFolder, _recordNum, this.DataMapper);
				gRec.Data = new ARDistribution();
				gRec.Data.PrimaryKey = key;
				bool isOk = gRec.FetchEQ();
				if (isOk)
				{
					// The repository name is stamped on the entity only when the fetch succeeds; a
					// miss returns null.
					gRec.Data.RepositoryQualifiedName = _qualifiedName;
					return gRec.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds the specified distribution.
		/// </summary>
		/// <param name="entity">The distribution.</param>
		public override void Add(ARDistribution entity)
		{
			if (this._fileNum != 0)
			{
				GenericRecord<ARDistribution> gRec = new GenericRecord<ARDistribution>(this._fileNum, this._dataFolder, _recordNum, this.DataMapper);
				gRec.Data = entity;
				gRec.Insert();
				// Reading the record back after the insert confirms it landed under its key; if it
				// cannot be read back, a DataException is raised.
				bool isOk = gRec.FetchEQ();
				if (!isOk)
				{
					throw new DataException(string.Format("Data Conflict: ARDistribution could not be added."));
				}
			}
		}

		/// <summary>
		/// Removes the specified distribution.
		/// </summary>
		/// <param name="key">The key to distribution.</param>
		public override void Remove(ARDistributionKey key)
		{
			if (this._fileNum != 0)
			{
				GenericRecord<ARDistribution> gRec = new GenericRecord<ARDistribution>(this._fileNum, this._dataFolder, _recordNum, this.DataMapper);
				gRec.Data = new ARDistribution();
				gRec.Data.PrimaryKey = key;
				// lock the first record with its key
				bool isOk = gRec.FetchEQ(0, true);
				if (isOk)
				{
					gRec.Delete();
				}
			}
		}

		/// <summary>
		/// Updates the specified distribution.
		/// </summary>
		/// <param name="entity">The distribution.</param>
		public override void Update(ARDistribution entity)
		{
			if (this._fileNum != 0)
			{
				GenericRecord<ARDistribution> gRec = new GenericRecord<ARDistribution>(this._fileNum, this._dataFolder, _recordNum, this.DataMapper);
				gRec.Data = new ARDistribution();
				gRec.Data.PrimaryKey = entity.PrimaryKey;
				// lock the first record with its key
				bool isOk = gRec.FetchEQ(0, true);
				if (isOk)
				{
					// The update is optimistic: the stored time stamp must equal the caller's
					// copy, otherwise another writer changed the row in the meantime.
					if (gRec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
					{
						gRec.Data = entity;
						gRec.Update();
						// The record is read back after the update so the repository's record
						// reflects what was stored.
						gRec.FetchEQ();
					}
					else
					{
						// The lock taken by the fetch is released before throwing; the exception
						// carries the current stored record so the caller can reconcile.
						gRec.UnlockAllRecords();
						throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARDistribution has changed."), gRec.Data);
					}
				}
				else
				{
					// When the row no longer exists, the conflict is reported with no object.
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARDistribution has changed."), null);
				}
			}
		}

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		public override string QualifiedName { get { return _qualifiedName; } }
		#endregion
		#region Properties
		/// <summary>
		/// Gets the data mapper for distribution.
		/// </summary>
		private ARDistributionDataMapper DataMapper
		{
			get
			{
				// The mapper is created on first use and then reused for the life of the
				// repository.
				if (this._dataMapper == null)
				{
					this._dataMapper = new ARDistributionDataMapper();
				}
				return this._dataMapper;
			}
		}
		#endregion Properties
	}
}
