/*
 * Turns property lambdas into database column names and prunes search criteria. GetFieldNames
 * calls GetFieldName on each lambda in list order. A non-empty ColumnName on a ColumnMapping
 * attribute takes precedence over the member's own name. PruneSearchCriteria edits the caller's
 * list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models;
using MelsaLor.Utility;
using Dapper;
using MelsaLor.Logging;
using MelsaLor.RDBMS;
using MelsaLor.Core;
using MelsaLor.Resource;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        protected string GetFieldName<T>(Expression<Func<T, object>> exp)
        {
            MemberExpression body = exp.Body as MemberExpression;
            // When the property is a value type, the object-returning lambda wraps it in a
            // conversion node. For example, x => x.Id with an int Id has a conversion body, so its
            // operand holds the member.
            if (body == null)
            {
                UnaryExpression ubody = (UnaryExpression)exp.Body;
                body = ubody.Operand as MemberExpression;
            }

            object[] attributes = body.Member.GetCustomAttributes(typeof(ColumnMapping), false);
            if(attributes!= null)
            {
                if(attributes.Any())
                {
                    string columnName = ((ColumnMapping)attributes.First()).ColumnName;
                    if(!string.IsNullOrEmpty(columnName))
                    {
                        return columnName;
                    }
                }
            }

            // Falls back to the member name when there is no attribute or its ColumnName is empty.
            return body.Member.Name;
        }

        protected List<string> GetFieldNames<T>(List<Expression<Func<T, object>>> exps)
        {
            List<string> fieldNames = new List<string>();
            foreach (var exp in exps)
            {
                fieldNames.Add(GetFieldName<T>(exp));
            }

            return fieldNames;
        }
        private void PruneSearchCriteria(List<SearchCriteria> conditions)
        {
            if(conditions == null)
            {
                return;
            }

            // Both sides are lowercased, so the match ignores case; criteria with a null Argument
            // are kept.
            conditions.RemoveAll(p => p.Argument != null && p.Argument.ToLower() == SearchArguments.DefaultPrimaryKeyId.ToLower());
        }
    }
}
