using System.Collections.Generic;
using System.IO;
using Sage.ActivitySecurity.STO;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Configuration;

namespace Sage.MINOVIO.Security.Upgrade
{
	/// <summary>
	/// Brings the report and inquiry security activity categories in line with the reports and
	/// inquiries on the server: each application with a system (XX.MNU, XX.INQ) or user
	/// (XXUSER.MNU, XXUSER.INQ) menu there has its "XX Reports" or "XX Inquiries" category, held by
	/// the Application Administrator. Categories already there keep their other grants and whether
	/// they are shown.
	/// </summary>
	public static class SecuritySynchronizer
	{
		public static void SynchronizeReports()
		{
			Synchronize(PathRegistrar.ResolveUrl(@"tsPath://Accounting.Reports"), ".MNU", " Reports");
		}

		public static void SynchronizeInquiries()
		{
			Synchronize(PathRegistrar.ResolveUrl(@"tsPath://Accounting.Inquiries"), ".INQ", " Inquiries");
		}

		private static void Synchronize(string folder, string menuExtension, string categorySuffix)
		{
			IEntityService entityService = EntityServiceFactory.Create(SessionHelper.RetrieveSession());
			RoleServices roles = new RoleServices();
			roles.EntityService = entityService;
			roles.GetRoleByName(SecurityConstants.ApplicationAdministratorRole);
			string adminRoleId = roles.CachedRole.SecurityRoleId;

			ActivityCategoryServices categories = new ActivityCategoryServices();
			categories.EntityService = entityService;
			foreach (string applicationAbbreviation in MenuApplications(folder, menuExtension))
			{
				string categoryName = applicationAbbreviation + categorySuffix;
				categories.GetActivityCategory(ActivityCategoryClass.GetIdFromName(entityService, categoryName));
				if (categories.CachedActivityCategory == null)
				{
					categories.NewActivityCategory();
					categories.CachedActivityCategory.ActivityCategoryName = categoryName;
					categories.CachedActivityCategory.DisplayName = categoryName;
					categories.CachedActivityCategory.Description = categoryName;
					categories.CachedActivityCategory.Tracked = true;
				}
				if (!categories.CategoryRolesRelations.AssociationExistsById(adminRoleId))
					categories.CategoryRolesRelations.AddAssociationById(adminRoleId);
				categories.SaveActivityCategory();
			}
			ActivityCategoryClass.RecomputeApplicationLeftRightSetNumbers(entityService);
		}

		/// <summary>
		/// The abbreviations of the applications whose menus lie in the folder: the first two
		/// characters of "XX.ext" and "XXUSER.ext", in upper case. A missing folder has none.
		/// </summary>
		private static SortedSet<string> MenuApplications(string folder, string menuExtension)
		{
			SortedSet<string> applications = new SortedSet<string>();
			if (!Directory.Exists(folder))
				return applications;
			foreach (string path in Directory.GetFiles(folder))
			{
				string name = Path.GetFileName(path).ToUpperInvariant();
				if (name.Length >= 2 + menuExtension.Length && name.EndsWith(menuExtension)
					&& (name.Length == 2 + menuExtension.Length || name.Substring(2) == "USER" + menuExtension))
					applications.Add(name.Substring(0, 2));
			}
			return applications;
		}
	}
}
