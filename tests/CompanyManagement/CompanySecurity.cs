using System.Data;
using System.IO;
using Backend.Tests.SageBase;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Data.CRE;

namespace Backend.Tests.CompanyManagement
{
	/// <summary>
	/// A new data root with an empty company register, and security entities that hold the
	/// Company activity and category (shipped in 048's metadata) and the given users.
	/// </summary>
	static class CompanySecurity
	{
		public static IEntityService Create(params string[] userNames)
		{
			Directory.CreateDirectory(Path.Combine(DataRoot.Create(), "Config"));
			IEntityService es = EntityServiceFactory.Create(CRESessionFactory.GetCRESession());
			// The entities live in the process: the roles and users of earlier tests go first (the
			// shipped Company activity stays, its id is cached for the process).
			foreach (string entity in new[] { UserServices.UserEntity, SecurityEntities.Role, SecurityEntities.RoleUser, SecurityEntities.RoleActivity, SecurityEntities.RoleCategory })
			{
				DataSet data = es.GetEntity(entity, entity, false);
				foreach (DataTable table in data.Tables)
				{
					foreach (DataRow row in table.Rows)
						row.Delete();
				}
				if (entity == UserServices.UserEntity)
				{
					for (int i = 0; i < userNames.Length; i++)
					{
						DataRow row = data.Tables[0].NewRow();
						row[UserClass.UserIdColumn] = "U" + i;
						row[UserClass.UserNameColumn] = userNames[i];
						data.Tables[0].Rows.Add(row);
					}
				}
				es.UpdateEntity(data);
			}
			return es;
		}
	}
}
