namespace Sage.MINOVIO.WebServices.BusinessLogic
{
	using Sage.MINOVIO.WebServices.DataObjects;

	/// <summary>
	/// The account entity: its changes go to the back end's companies through <see cref="Companies"/>.
	/// </summary>
	public class Company : Entity
	{
		/// <summary>
		/// Standard Ctor.
		/// </summary>
		/// <param name="userName">AIM user name.</param>
		/// <param name="password">AIM password.</param>
		/// <param name="companyName">AIM company database name.</param>
		public Company(string userName, string password, string companyName)
			: base(userName, password, companyName)
		{
		}

		/// <summary>
		/// Gets the name of the entity.
		/// </summary>
		public override string Name
		{
			get { return "Account"; }
		}

		/// <summary>
		/// Gets a new Companies data object for this entity's credentials.
		/// </summary>
		protected override SageStoDataWrapper DataAccessor
		{
			get { return new Companies(UserName, Password, CompanyName) { IgnoreInactiveEntities = IgnoreInactiveEntities }; }
		}

		public override ERPTransactionResult Create(DataChange detailsToCreate, string foreignID)
		{
			return oSageStoDataWrapper.Create(detailsToCreate, new CrudParameters(foreignID, string.Empty));
		}

		public override ERPTransactionResult Update(DataChange detailsToUpdate)
		{
			return oSageStoDataWrapper.Update(detailsToUpdate, new CrudParameters(detailsToUpdate.ForeignID, string.Empty));
		}

		public override ERPTransactionResult Delete(DataChange detailsToDelete)
		{
			return oSageStoDataWrapper.Delete(detailsToDelete);
		}

		/// <summary>
		/// An account has no child entities of its own: its people, phones, e-mails and addresses
		/// travel inside its changes and are handled by <see cref="Companies"/>.
		/// </summary>
		public override void CreateEntities()
		{
		}
	}
}
