/*
 * Builds the Oracle filter and ordering text for paged user listings. Criteria keys are matched by
 * reflection against the constant values of UserFieldNames. Each matching constant's
 * ColumnNameAttribute and ParameterAttribute give the column and bind name written into the SQL.
 * SelectItems runs BuildWhereQuery itself and places its text, with the visible-user filter from
 * UserOtherQueriesBuilder, into the SelectAllUsers template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleUserPagingBuilder : OraclePagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                // A request that is not a UserPagedRequest passes null visible ids to
                // GetVisibleUsers.
                return string.Format(OracleSelectSQLs.SelectAllUsers, BuildWhereQuery(), UserOtherQueriesBuilder.GetVisibleUsers((pageRequest as UserPagedRequest)?.VisibleUserIds));
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = this.pageRequest.Criteria;
            var fields = typeof(UserFieldNames).GetFields();
            var result = string.Empty;

            if (criteria == null) return string.Empty;

            var stringBuilder = new StringBuilder();
            foreach (var item in criteria)
            {
                string and = item.Operation == SearchOperation.AND ?  "AND" : "OR";
                if (item.Key.Equals(AllField, StringComparison.CurrentCultureIgnoreCase))
                {
                    var value = fields.Where(p => p.GetRawConstantValue().ToString().Equals(AllField, StringComparison.CurrentCultureIgnoreCase))
                        .Select(p => p.GetCustomAttributes(true).OfType<ParameterAttribute>().FirstOrDefault().ParameterName).FirstOrDefault();
                        
                    var textType = new List<string> {UserFieldNames.UserName, UserFieldNames.FirstName, UserFieldNames.Email };
                    stringBuilder.AppendLine("AND (");
                    // start marks where the group's conditions begin, so the leading connective of
                    // the first one can be cut afterwards.
                    var start = stringBuilder.Length;
                    foreach (var field in fields)
                    {
                        var polyValue = field.GetRawConstantValue().ToString();
                        // Every UserFieldNames constant needs a ColumnNameAttribute:
                        // FirstOrDefault() returns null for a missing one, and reading .ColumnName
                        // then throws.
                        result = field.GetCustomAttributes(true).OfType<ColumnNameAttribute>().FirstOrDefault().ColumnName;
                        if (textType.Any(p => p.Equals(polyValue)))
                        {
                            // Email is always joined with AND; the other text fields use the
                            // criterion's operation.
                            if (polyValue.Equals(UserFieldNames.Email))
                            {
                                stringBuilder.AppendFormat(@" AND INSTR(lower({0}), lower({1})) > 0 ", result, value); 
                            }
                            else
                            {
                                stringBuilder.AppendFormat(@" {2} INSTR(lower({0}), lower({1})) > 0 ", result, value,and); 
                            }
                        }
                    }

                    // Cuts the text from start up to the first " INSTR", so " OR INSTR(...)"
                    // becomes " INSTR(...)" and the group opens with a condition. At least one
                    // text field must have been written, or IndexOf gives -1 and Remove throws.
                    stringBuilder.Remove(start, stringBuilder.ToString().IndexOf(" INSTR", start, StringComparison.Ordinal) - start);
                    stringBuilder.AppendLine(" )");
                    
                }
                else
                {
                    var field = fields.FirstOrDefault(p=>p.GetRawConstantValue().ToString().Equals(item.Key));
                    // Keys are matched case-sensitively; unknown keys and null values add nothing.
                    if (field == null || item.Value == null) continue;
                    var valueField = field.GetCustomAttributes(true).OfType<ParameterAttribute>().FirstOrDefault().ParameterName;
                    result = field.GetCustomAttributes(true).OfType<ColumnNameAttribute>().FirstOrDefault().ColumnName;

                    // Email is compared with LIKE, so the bound value can carry wildcards.
                    // Every other field uses equality.
                    var condition = field.GetRawConstantValue().ToString().Equals(UserFieldNames.Email) ? "LIKE" : "=";

                    // For example, column C, parameter P and an OR criterion give " OR C = :P ".
                    stringBuilder.AppendFormat(@" {2} {0} {1} :{3} ", result, condition, and, valueField);
                }
            }

            return stringBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = pageRequest.SortOrders;
            return UserOtherQueriesBuilder.BuildOrder(sortOrders);
        }
    }
}
