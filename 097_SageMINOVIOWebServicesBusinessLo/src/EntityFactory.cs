namespace Sage.MINOVIO.WebServices.BusinessLogic
{
	using System;

	/// <summary>
	/// An object which handles the creation of Entity instances.
	/// </summary>
	public class EntityFactory
	{
		/// <summary>
		/// Creates an Entity of the specified type.
		/// </summary>
		/// <param name="userName">AIM user name.</param>
		/// <param name="password">AIM password.</param>
		/// <param name="companyName">AIM company database name.</param>
		/// <param name="name">The name of the object to create.</param>
		/// <returns>An Entity.</returns>
		public Entity Create(string userName, string password, string companyName, string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}

			Entity entity = null;
			// Matching ignores case, so "Account" and "ACCOUNT" both work. ToLower uses the
			// current culture.
			switch (name.ToLower())
			{
				case "account": entity = new Company(userName, password, companyName); break;
			}

			// An unknown name returns null instead of throwing, so callers must check the result
			// before using it.
			return entity;
		}
	}
}
