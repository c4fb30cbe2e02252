using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore;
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
	/// Repository for the AR Status entity .
	/// </summary>
	/// <seealso cref="VelreLor.AccountingCore.Entities.ARStatus" />
	/// <seealso cref="VelreLor.AccountingCore.Interfaces.IARStatusRepository" />
	public class ARStatusRepository : RepositoryBase<ARStatus, ARStatusKey>, IARStatusRepository
	{
		/// <summary>
		/// The qualified name
		/// </summary>
		private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARStatusRepository";

		private ARStatusDataMapper _dataMapper;
		/// <summary>
		/// Initializes this instance with specified data folder and file number;
		/// </summary>
		/// <param name="dataFolder">The data folder.</param>
		/// <param name="fileNum">The file number.</param>
		public override void OpenSession(string dataFolder, int fileNum)
		{
			this._dataFolder = new DataFolder(dataFolder, CursorMode.ObjectLevel);
			this._fileNum = fileNum;
		}

		#region IRepository Members
		/// <summary>
		/// Gets an AR Invoice given a key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>Returns the AR invoice.</returns>
		public override ARStatus Get(ARStatusKey key)
		{
			if (this._fileNum != 0)
			{
				// Invoices are record type 1 of the status file.
				GenericRecord<ARStatus> gRec = new GenericRecord<ARStatus>(this._fileNum, this._dataFolder, 1, this.DataMapper);
				gRec.Data = new ARStatus();
				gRec.Data.PrimaryKey = key;
				bool isOk = gRec.FetchEQ();
				if (isOk)
				{
					gRec.Data.RepositoryQualifiedName = _qualifiedName;
					return gRec.Data;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds the specified AR Invoice.
		/// </summary>
		/// <param name="entity">The invoice.</param>
		public override void Add(ARStatus entity)
		{
			if (this._fileNum != 0)
			{
				GenericRecord<ARStatus> gRec = new GenericRecord<ARStatus>(this._fileNum, this._dataFolder, 1, this.DataMapper);
				gRec.Data = entity;
				gRec.Insert();
				bool isOk = gRec.FetchEQ();
				if (!isOk)
				{
					throw new DataException(string.Format("Data Conflict: ARStatus could not be added."));
				}
			}
		}

		/// <summary>
		/// Removes the specified invoice.
		/// </summary>
		/// <param name="key">The key to invoice.</param>
		public override void Remove(ARStatusKey key)
		{
			if (this._fileNum != 0)
			{
				GenericRecord<ARStatus> gRec = new GenericRecord<ARStatus>(this._fileNum, this._dataFolder, 1, this.DataMapper);
				gRec.Data = new ARStatus();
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
		/// Updates the specified AR Invoice.
		/// </summary>
		/// <param name="entity">The invoice.</param>
		public override void Update(ARStatus entity)
		{
			if (this._fileNum != 0)
			{
				GenericRecord<ARStatus> gRec = new GenericRecord<ARStatus>(this._fileNum, this._dataFolder, 1, this.DataMapper);
				gRec.Data = new ARStatus();
				gRec.Data.PrimaryKey = entity.PrimaryKey;
				// lock the first record with its key
				bool isOk = gRec.FetchEQ(0, true);
				if (isOk)
				{
					if (gRec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
					{
						gRec.Data = entity;
						gRec.Update();
						// The record is read back after writing so the stored state, including any
						// new time stamp, is current.
						gRec.FetchEQ();
					}
					else
					{
						// The lock is released before the conflict is thrown, so a rejected update
						// never leaves the row locked.
						gRec.UnlockAllRecords();
						throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARStatus has changed."), gRec.Data);
					}
				}
				else
				{
					throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARStatus has changed."), null);
				}
			}
		}

		/// <summary>
		/// Initializes the specified AR Invoice.
		/// </summary>
		/// <param name="entity">The AR Invoice.</param>
		public override void Initialize(ARStatus entity)
		{
			// Initialize only marks the entity as newly added and owned by this repository;
			// nothing is written until Add is called.
			entity.RepositoryQualifiedName = this.QualifiedName;
			entity.EditedState = EditedState.Added;
		}

		/// <summary>
		/// Gets the qualified name.
		/// </summary>
		public override string QualifiedName { get { return _qualifiedName; } }
		#endregion
		#region Properties
		/// <summary>
		/// Gets the AR Invioice DataMapper.
		/// </summary>
		private ARStatusDataMapper DataMapper
		{
			get
			{
				if (this._dataMapper == null)
				{
					this._dataMapper = new ARStatusDataMapper();
				}
				return this._dataMapper;
			}
		}
		#endregion Properties

		#region Ohter Methods 
		/// <summary>
		/// Gets all outstanding invoices for customer.
		/// </summary>
		/// <param name="customer">The customer.</param>
		/// <returns>Returns enumeration of invoice objects</returns>
		public IEnumerable<ARStatus> GetAllOpenInvoicesForCustomer(string customer)
		{
			List<ARStatus> openInvoices = new List<ARStatus>();
			if (this._fileNum != 0)
			{
				GenericRecord<ARStatus> gRec = new GenericRecord<ARStatus>(this._fileNum, this._dataFolder, 1, this.DataMapper);
				gRec.Data = new ARStatus();
				gRec.Data.Customer = customer;
				// The key is seeded with the customer, the invoice type and sequence zero, so
				// FetchGE on index 0 starts at the customer's first invoice.
				gRec.Data.StatusType = (short)ARStatus.StatusTypeValues.Invoice;
				gRec.Data.StatusSeq = 0;
				bool isOk = gRec.FetchGE(0, false);
				// The scan stops once the customer or the record type changes, which assumes index
				// 0 groups records by customer and then by type.
				while (isOk && gRec.Data.Customer.Equals(customer, System.StringComparison.CurrentCultureIgnoreCase)
					&& gRec.Data.StatusType == (short)ARStatus.StatusTypeValues.Invoice)
				{
					// Only invoices with an outstanding amount greater than zero are kept; the
					// comparison goes through AcctgMath rather than a raw double test.
					if (AcctgMath.IsGreaterThan(gRec.Data.OutstandingAmount, 0))
					{
						openInvoices.Add(gRec.Data);
						// A fresh object is needed after each add so the next fetch does not
						// overwrite the invoice already stored in the list.
						gRec.Data = new ARStatus();
					}
					isOk = gRec.FetchNext(0, false);
				}
			}
			return openInvoices;
        }
		#endregion Other methods
	}
}
