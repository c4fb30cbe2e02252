/*
 * Names the security entities, builds the empty data set for each, and wraps the entity service
 * calls that the security classes use. Read turns a column and value into a parameter keyed "@"
 * plus the column name and asks GetEntity for that entity. Rows takes the entity's table from that
 * result, and Lookup takes one column of its first row. Text, Flag and NewId turn cell values into
 * strings and booleans and make new ids, so every class handles DBNull the same way.
 */
using System;
using System.Collections;
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// The security database's entities as the entity service holds them: one table per entity,
    /// named as the entity, keyed by string ids. The AOF metadata (048's MetaData.xml) takes their
    /// tables from Schema.
    /// </summary>
    public static class SecurityEntities
    {
        public const string Role = "SecurityRole";
        public const string Activity = "SecurityActivity";
        public const string ActivityCategory = "SecurityActivityCategory";
        public const string RoleUser = "SecurityRoleUser";
        public const string RoleActivity = "SecurityRoleActivity";
        public const string RoleCategory = "SecurityRoleCategory";
        public const string CategoryActivity = "SecurityCategoryActivity";

        /// <summary>
        /// The empty data set of an entity, with the columns that the security classes read and write.
        /// </summary>
        public static DataSet Schema(string entity)
        {
            // The data set and its single table both take the entity's name. This matches the
            // Tables[entity] lookups in the classes that read these entities.
            DataSet ds = new DataSet(entity);
            DataTable table = ds.Tables.Add(entity);
            string[] columns;
            switch (entity)
            {
                case UserServices.UserEntity:
                    columns = new[] { UserClass.UserIdColumn, UserClass.UserNameColumn, UserClass.DescriptionColumn, UserClass.LinkedWindowsUserColumn,
                        UserClass.LinkedDatabaseUserColumn, UserClass.PasswordHashColumn };
                    break;
                case Role:
                    columns = new[] { RoleClass.RoleIdColumn, RoleClass.RoleIdentifierName, RoleClass.DescriptionColumn, RoleClass.RoleGuidColumn };
                    // Typed columns are added inside the switch and the string columns after it.
                    // So the bool, short and int columns come before the text columns in the
                    // table.
                    table.Columns.Add(RoleClass.DisplayedColumn, typeof(bool));
                    table.Columns.Add(RoleClass.SystemRoleColumn, typeof(bool));
                    break;
                case Activity:
                    columns = new[] { ActivityClass.ActivityIdColumn, ActivityClass.ActivityNameColumn, ActivityClass.DisplayNameColumn,
                        ActivityClass.DescriptionColumn, ActivityClass.AlternateActivityIdColumn };
                    table.Columns.Add(ActivityClass.DisabledColumn, typeof(bool));
                    break;
                case ActivityCategory:
                    columns = new[] { ActivityCategoryClass.ActivityCategoryIdColumn, ActivityCategoryClass.ActivityCategoryNameColumn,
                        ActivityCategoryClass.DisplayNameColumn, ActivityCategoryClass.DescriptionColumn,
                        ActivityCategoryClass.ParentIdColumn, ActivityCategoryClass.ApplicationIdColumn };
                    table.Columns.Add(ActivityCategoryClass.RelativeOrderingColumn, typeof(short));
                    table.Columns.Add(ActivityCategoryClass.LeftNumColumn, typeof(int));
                    table.Columns.Add(ActivityCategoryClass.RightNumColumn, typeof(int));
                    table.Columns.Add(ActivityCategoryClass.DisplayedColumn, typeof(bool));
                    table.Columns.Add(ActivityCategoryClass.TrackedColumn, typeof(bool));
                    break;
                case RoleUser:
                    columns = new[] { RoleClass.RoleIdColumn, UserClass.UserIdColumn };
                    break;
                case RoleActivity:
                    columns = new[] { RoleClass.RoleIdColumn, ActivityClass.ActivityIdColumn,
                        ActivityRoleRelationClass.LimitationValue1Column, ActivityRoleRelationClass.LimitationValue2Column };
                    break;
                case RoleCategory:
                    columns = new[] { RoleClass.RoleIdColumn, ActivityCategoryClass.ActivityCategoryIdColumn };
                    break;
                case CategoryActivity:
                    columns = new[] { ActivityCategoryClass.ActivityCategoryIdColumn, ActivityClass.ActivityIdColumn };
                    break;
                // An unknown entity name throws an ArgumentException, and no columns are added.
                default:
                    throw new ArgumentException("No security entity " + entity, "entity");
            }
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return ds;
        }

        /// <summary>The rows of an entity whose column holds the value; all rows when column is null.</summary>
        internal static DataSet Read(IEntityService entityService, string entity, string column, object value)
        {
            Hashtable parameters = null;
            // A null column leaves the parameter table null, so all rows of the entity are asked
            // for. For example, column "RoleName" with value "Admins" gives the single parameter
            // "@RoleName".
            if (column != null)
            {
                parameters = new Hashtable();
                parameters["@" + column] = value;
            }
            return entityService.GetEntity(entity, entity, parameters, false);
        }

        internal static DataTable Rows(IEntityService entityService, string entity, string column, object value)
        {
            return Read(entityService, entity, column, value).Tables[entity];
        }

        /// <summary>The first value of a column in the rows found by another column, else null.</summary>
        internal static string Lookup(IEntityService entityService, string entity, string byColumn, object value, string resultColumn)
        {
            // A null value returns null without a query. No rows also gives null, and when several
            // rows match only the first is read.
            if (value == null)
                return null;
            DataTable rows = Rows(entityService, entity, byColumn, value);
            return rows.Rows.Count == 0 ? null : Text(rows.Rows[0][resultColumn]);
        }

        internal static string Text(object value)
        {
            // Null and DBNull both become null; any other value goes through Convert.ToString, so
            // a bool becomes "True" or "False".
            return value == null || value == DBNull.Value ? null : Convert.ToString(value);
        }

        internal static bool Flag(object value)
        {
            // Null and DBNull give false. Other values go through Convert.ToBoolean, which throws
            // for any string other than "True" or "False" in any letter case.
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }

        internal static string NewId()
        {
            // The "B" format puts the GUID in braces, giving 38 characters, which are upper-cased
            // here.
            return Guid.NewGuid().ToString("B").ToUpperInvariant();
        }
    }
}
