namespace Sage.MINOVIO.WebServices.BusinessLogic
{
	using System;
	using System.Collections.Generic;
	using Sage.MINOVIO.WebServices.DataObjects;
	using Sage.MINOVIO.WebServices.Framework;
	using Res = Sage.MINOVIO.WebServices.Resources.Strings;

	/// <summary>
	/// Base entity class.
	/// </summary>
	public abstract class Entity
	{
		#region Private Members

		#region Fields

		/// <summary>
		/// List of entities.
		/// </summary>
		private List<Entity> entities;

		/// <summary>
		/// Sage.STO.WebServices.DataObjects.SageStoDataWrapper field.
		/// </summary>
		private SageStoDataWrapper _SageStoDataWrapper = null;

		/// <summary>
		/// AIM user name.
		/// </summary>
		private string _userName;

		/// <summary>
		/// AIM password.
		/// </summary>
		private string _password;

		/// <summary>
		/// AIM company database name.
		/// </summary>
		private string _companyName;

		#endregion

		#region Properties

		/// <summary>
		/// Gets a value indicating whether to get inactive Entities.
		/// </summary>
		public bool IgnoreInactiveEntities;

		/// <summary>
		/// Gets a instance of the DataAccessor class
		/// </summary>
		protected abstract SageStoDataWrapper DataAccessor { get; }

		/// <summary>
		/// Gets the name of the entity (e.g. "Customer" or "Order").
		/// </summary>
		public abstract string Name { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Creates a Record in the system.
		/// </summary>
		/// <param name="detailsToCreate">Data change.</param>
		/// <param name="foreignID">ForeignID id.</param>
		/// <returns>Transaction result.</returns>
		public abstract ERPTransactionResult Create(DataChange detailsToCreate, string foreignID);

		/// <summary>
		/// Updates a Record in the system.
		/// </summary>
		/// <param name="detailsToUpdate">Data change.</param>
		/// <returns>Transaction result.</returns>
		public abstract ERPTransactionResult Update(DataChange detailsToUpdate);

		/// <summary>
		/// Deletes a Record in the system.
		/// </summary>
		/// <param name="detailsToDelete">Data change.</param>
		/// <returns>Transaction result.</returns>
		public abstract ERPTransactionResult Delete(DataChange detailsToDelete);

		/// <summary>
		/// Creates entities based on their names.
		/// </summary>
		public abstract void CreateEntities();

		/// <summary>
		/// Gets the userName.
		/// </summary>
		protected string UserName
		{
			get { return _userName; }
		}

		/// <summary>
		/// Gets the password.
		/// </summary>
		protected string Password
		{
			get { return _password; }
		}

		/// <summary>
		/// Gets the company name.
		/// </summary>
		protected string CompanyName
		{
			get { return _companyName; }
		}

		/// <summary>
		/// Gets the entity list.
		/// </summary>
		protected List<Entity> Entities
		{
			get
			{
				// The list is created lazily, so Entities is never null for derived classes that
				// fill it in CreateEntities.
				if (entities == null)
				{
					entities = new List<Entity>();
				}

				return entities;
			}
		}

		/// <summary>
		/// Gets the data wrapper.
		/// </summary>
		protected SageStoDataWrapper oSageStoDataWrapper
		{
			get
			{
				if (this._SageStoDataWrapper == null)
				{
					// The accessor is read on first use and then cached, so later changes to what
					// DataAccessor returns are not seen by this instance.
					this._SageStoDataWrapper = this.DataAccessor;
				}

				return this._SageStoDataWrapper;
			}
		}

		#endregion

		#endregion

		#region Public Methods

		/// <summary>
		/// Standard Ctor.
		/// </summary>
		/// <param name="userName">AIM user name.</param>
		/// <param name="password">AIM password.</param>
		/// <param name="companyName">AIM company database name.</param>
		public Entity(string userName, string password, string companyName)
		{
			this._userName = userName;
			this._password = password;
			this._companyName = companyName;
		}

		/// <summary>
		/// Executes the given change list.
		/// </summary>
		/// <param name="changeList">Changes to execute.</param>
		/// <returns>ERPTransactionResults contaning information about the process.</returns>
		public virtual ERPTransactionResult[] ExecuteTransactions(TransactionList changeList)
		{
			Logger.Debug(string.Format("Sage.STO.WebServices.BusinessLogic.Entity.ExecuteTransactions({0})", changeList));

			if (changeList == null)
			{
				throw new ArgumentNullException("changeList");
			}

			List<ERPTransactionResult> results = new List<ERPTransactionResult>();
			// Changes run one at a time in list order, and each result is added in the same order,
			// so results[i] matches the i-th change.
			foreach (DataChange change in changeList.TransactionsList)
			{
				try
				{
					ERPTransactionResult transresult = ProcessChange(change);
					results.Add(transresult);
				}
				catch (Exception e)
				{
					// A change that throws gets an Error result with the message, as the data
					// objects give their own failures, and the changes after it are still tried.
					Logger.Error(string.Format(Res.ProcessChangeFailed, e.Message));
					ERPTransactionResult failed = new ERPTransactionResult { Message = e.Message, Status = ERPTransactionStatusEnum.Error };
					if (change != null)
					{
						failed.Action = change.ChangeType;
						failed.Name = change.Entity;
						failed.ForeignID = change.ForeignID;
					}
					results.Add(failed);
				}
			}

			Logger.Debug(string.Format("Sage.STO.WebServices.BusinessLogic.Entity.ExecuteTransactions called successfully."));
			return results.ToArray();
		}

		/// <summary>
		/// Retrieves a list of items changed after a defined date/time or key number.
		/// </summary>
		/// <param name="lastIdentity">Identity to check from.  Either a timestamp or an index key.</param>
		/// <returns>A ERPDataList of partial data containing the list of changes.</returns>
		public virtual ERPDataList GetChanges(string lastIdentity)
		{
			Logger.Debug(string.Format("Sage.STO.WebServices.BusinessLogic.Entity.GetChanges({0})", lastIdentity));
			// An empty string is rejected as well as null. Both raise ArgumentNullException,
			// because there is no starting point to compare changes against.
			if (string.IsNullOrEmpty(lastIdentity))
			{
				throw new ArgumentNullException("lastIdentity");
			}
			try
			{
				ERPDataList oChanges = this.oSageStoDataWrapper.GetChanges(lastIdentity);
				Logger.Debug(string.Format("Completed: Sage.STO.WebServices.BusinessLogic.Entity.GetChanges({0})", lastIdentity));
				return oChanges;
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message, ex);
				// The failure is logged and then rethrown as a plain Exception with the original
				// kept as InnerException. Callers see the base type, not the specific one thrown
				// by the wrapper.
				throw new Exception(ex.Message, ex);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Process a change.
		/// </summary>
		/// <param name="change">Change to process.</param>
		/// <returns>ERPTransactionResults containing information about the transaction processed.</returns>
		private ERPTransactionResult ProcessChange(DataChange change)
		{
			Logger.Debug(string.Format("Sage.STO.WebServices.BusinessLogic.Entity.ProcessChange({0})", change));
			if (change == null)
			{
				throw new ArgumentNullException("change");
			}

			ERPTransactionResult result = null;

			// route the change to the proper method based on change type
			switch (change.ChangeType)
			{
				case Sage.MINOVIO.WebServices.Framework.ERPTransactionActionEnum.Create:
					{
						// A create must carry the foreign id in its change list. Without it the
						// change throws, which ExecuteTransactions turns into an Error result.
						if (!change.ChangeList.ContainsKey(SageStoDataWrapper.CHANGES_FOREIGNID))
						{
							throw new Exception("No foreign id was specified in the DataChange object.");
						}
						// The id is taken with ToString, so a null value stored under this key
						// throws NullReferenceException.
						string foreignID = change.ChangeList[SageStoDataWrapper.CHANGES_FOREIGNID].ToString();
						result = Create(change, foreignID);
						break;
					}
				case Sage.MINOVIO.WebServices.Framework.ERPTransactionActionEnum.Update:
					{
						// Update and delete get no check here; any required keys are up to the
						// derived class.
						result = Update(change);
						break;
					}
				case Sage.MINOVIO.WebServices.Framework.ERPTransactionActionEnum.Delete:
					{
						result = Delete(change);
						break;
					}
				default:
					{
						// The message is logged before throwing, because ExecuteTransactions logs
						// only the exception message and drops the change type context.
						Logger.Error(string.Format(Res.UnexpectedTransEnumValue, change.ChangeType.ToString()));
						throw new ArgumentOutOfRangeException(string.Format(Res.UnexpectedTransEnumValue, change.ChangeType.ToString()));
					}
			}

			Logger.Debug(string.Format("Sage.STO.WebServices.BusinessLogic.Entity.ProcessChange called successfully."));
			return result;
		}
		#endregion
	}
}
