using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace MelsaLor.Logic
{
    #region using

    using System;
    using System.Collections.Generic;
    using Framework.Models;
    using SystemRepository;
    using Utility;
    using Contracts;
    using MelsaLor.Resource;
    using MelsaLor.CacheProvider;
    using MelsaLor.Framework.Exceptions;

    #endregion

    public partial class DataModelLogic : BusinessLogicBase, IDataModelLogic
    {
        #region "Custom Data Model"
        /// <summary>
        /// Runs before a custom view is saved and stops at the first failed check, each one
        /// throwing a TelteraModelException with a single error. The order of the checks matters:
        /// the definition is checked, then merged with the saved fields by
        /// PrepareQuerySourceFields, and only then are the resulting columns tested for blank,
        /// calculated or repeated names.
        /// </summary>
        private void ValidateQuerySource(QuerySource querySource, List<QuerySourceField> customFields)
        {
            var me = new { querySource };
            var errors = new ModelErrors();
            if (string.IsNullOrWhiteSpace(me.querySource.Name))
            {
                errors.AddError(() => me.querySource.Name, Messages.DataModelCustomViewNameRequired);
                throw new TelteraModelException(errors);
            }

            var existingCategorySources = Repository.GetQuerySourceByCategory(me.querySource.CategoryId) ??
                                          new List<QuerySource>();
            var duplicateCSourceById = existingCategorySources.FirstOrDefault(cs => cs.Id == me.querySource.Id);
            var duplicateCSourceByName = existingCategorySources.FirstOrDefault(cs => cs.Name.Equals(me.querySource.Name));

            // A clash is raised when another view in the category has the new name, ignoring
            // case, or when another view found by exact name has an Alias equal to the new
            // name, ignoring case.
            if (existingCategorySources.Any(cs => cs.Id != me.querySource.Id && me.querySource.Name.Equals(cs.Name, StringComparison.OrdinalIgnoreCase)) ||
                (duplicateCSourceByName != null && duplicateCSourceByName.Id != me.querySource.Id && me.querySource.Name.Equals(duplicateCSourceByName.Alias, StringComparison.OrdinalIgnoreCase)))
            {
                errors.AddError(() => duplicateCSourceById.Name, Messages.DataModelDuplicatedCustomView);
                throw new TelteraModelException(errors);
            }

            if (string.IsNullOrWhiteSpace(me.querySource.CustomDefinition))
            {
                errors.AddError(() => me.querySource.CustomDefinition, Messages.DataModelCustomViewDefinitionRequired);
                throw new TelteraModelException(errors);
            }

            ValidateCustomDefinition(me.querySource);

            //validation success, then update querysource information
            PrepareQuerySourceFields(me.querySource, customFields);

            // Blank names come from the view's own columns, for example an expression that is
            // selected without an alias.
            if (me.querySource.QuerySourceFields.FirstOrDefault(f => string.IsNullOrWhiteSpace(f.Name)) != null)
            {
                errors.AddError(() => me.querySource.CustomDefinition, Messages.DataModelCustomViewHasEmptyColumnName);
                throw new TelteraModelException(errors);
            }

            // Any field that still has a CategoryId after the merge conflicts with a calculated
            // field, so it is rejected.
            if (me.querySource.QuerySourceFields.FirstOrDefault(f => f.CategoryId != Guid.Empty) != null)
            {
                errors.AddError(() => me.querySource.CustomDefinition, Messages.DataModelCustomViewFieldDuplicatedCalculatedField);
                throw new TelteraModelException(errors);
            }

            // Names are grouped with the default comparer, which is case-sensitive. "Amount" and
            // "amount" land in different groups and so are not counted as a clash here.
            if (me.querySource.QuerySourceFields
                .GroupBy(f => f.Name)
                .Where(g => g.Count() > 1)
                .Count() > 0)
            {
                errors.AddError(() => me.querySource.CustomDefinition,
                    Messages.DataModelCustomViewAmbiguouslyColumnDefined);
                throw new TelteraModelException(errors);
            }
        }

        private void ValidateCustomDefinition(QuerySource querySource)
        {
            var me = new { querySource };
            var errors = new ModelErrors();
            // The definition is trimmed in place, so the saved text loses its leading and trailing
            // whitespace.
            me.querySource.CustomDefinition = me.querySource.CustomDefinition.Trim('\n', '\r', '\t', ' ');
            var connection = Repository.GetConnection(me.querySource.ConnectionId, true);
            var systemRepository = Repository;
            var category = systemRepository.GetQuerySourceCategoryById(me.querySource.CategoryId.Value);
            // Matches quoted runs that contain two inner quoted pairs. Positions inside these runs
            // are skipped by the comment, semicolon and object-name checks.
            var pattern = @"\""((.*)(?:\"".*\""){2})\""";
            var matches = Regex.Matches(me.querySource.CustomDefinition, pattern);
            var comentIdentifer = '-';
            var textIdentifer = '\'';
            var comentToken = 0;
            var comentTextToken = 0;
            var customSql = me.querySource.CustomDefinition;
            int i;
            // Outside the skipped runs, apostrophes are counted to know whether a position is
            // inside a string literal. A '--' outside any literal starts a line comment, and the
            // definition is rejected. For example, "a -- b" fails at the first dash.
            if (customSql.Contains(comentIdentifer))
            {
                for (i = 0; i < customSql.Length; i++)
                {
                    if (!IsWithinMatch(i, matches))
                    {
                        if (customSql[i] == textIdentifer)
                        {
                            comentToken = comentToken + 1;
                        }
                        if (customSql[i] == comentIdentifer && comentToken % 2 == 0 && i + 1 < customSql.Length && customSql[i + 1] == comentIdentifer)
                        {
                            comentTextToken = comentTextToken + 1;
                        }
                        if (comentTextToken > 0)
                        {
                            errors.AddError(() => me.querySource.CustomDefinition, Messages.DataModelCustomViewInvalidSyntax);
                            throw new TelteraModelException(errors);
                        }
                    }
                    
                }
            }

            var multiStatement = ";";
            // A ';' outside the skipped runs means more than one statement. A trailing ';' also
            // fails here.
            var pos = me.querySource.CustomDefinition.IndexOf(multiStatement);
            while (pos >= 0)
            {
                if (!IsWithinMatch(pos, matches))
                {
                    errors.AddError(() => me.querySource.CustomDefinition, Messages.DataModelCustomViewMultipleStatementError);
                    throw new TelteraModelException(errors);
                }
                // Searching again from pos + 1 finds every semicolon, including ones that are next
                // to each other.
                pos = me.querySource.CustomDefinition.IndexOf(multiStatement, pos + 1);
            }

            var removeChar = '*';
            var patternObject = @"([\p{L}\w\s\@\#\$\%\^\&\*\-\(\)\+]*)(\.)";
            var patternDot = ".";
            // Each apostrophe becomes '*' and the text is split on '*'. As a result, a literal's
            // content becomes its own segment and is still scanned. Any '*' in the SQL itself also
            // breaks the text into segments.
            var splitText = me.querySource.CustomDefinition.Replace(textIdentifer, removeChar).Split(removeChar);
            for(i = 0; i < splitText.Length; i++)
            {
                var text = splitText[i];
                var matchesObjectByFullName = Regex.Matches(text, patternObject);
                foreach (Match m in matchesObjectByFullName)
                {
                    var group = m.Groups[1];
                    if (IsWithinMatch(group, matches))
                    {
                        continue;
                    }

                    // Only the part before the first dot is tested. It must equal the connection's
                    // database name or the category name, ignoring case.
                    var splitObjectFullName = m.Value.Split(new[] { patternDot }, StringSplitOptions.RemoveEmptyEntries);
                    var object1 = splitObjectFullName[0].Trim(' ', '\n', '\r', '\t');
                    //validate database is not existed or user has created
                    if (!object1.Equals(connection.DatabaseName, StringComparison.OrdinalIgnoreCase) &&
                        !object1.Equals(category.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        errors.AddError(() => text.Replace(comentIdentifer, removeChar),
                            string.Format(Messages.DataModelCustomViewInvalidObjectName, group.Value));
                        throw new TelteraModelException(errors);
                    }
                }
            }
        }

        private void PrepareQuerySourceFields(QuerySource querySource, List<QuerySourceField> customFields)
        {
            var me = new { querySource };
            me.querySource.Type = CustomViewQuerySourceType;
            // A null alias becomes empty, so the alias checks in ValidateQuerySource can compare
            // it without a null test.
            me.querySource.Alias = me.querySource.Alias ?? string.Empty;
            me.querySource.Selected = false;
            me.querySource.Deleted = false;

            var columns = GetCustomQuerySourceColumns(querySource);
            var addedFields = new List<QuerySourceField>();
            var removedFields = new List<QuerySourceField>();
            //calculated field had been removed from client-side and not selected in column, then we just drop this customized field.
            if (!querySource.Id.Equals(Guid.Empty))
            {
                // For an existing view these are all its saved fields. Any that are matched by Id
                // below are later kept out of customFields.
                removedFields = Repository.GetQuerySourceFields(me.querySource.Id);
            }
            
            columns.ForEach(c =>
            {
                // A client field is matched to a column by name, ignoring case. Only the first
                // match is used.
                var customListField = (from cf in customFields
                    where cf.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)
                    select cf).FirstOrDefault();
                if (customListField != null)
                {
                    //replace db setting
                    customListField.QuerySourceId = c.QuerySourceId;
                    customListField.CategoryId = c.CategoryId;
                    customListField.Type = c.Type;
                    customListField.Selected = c.Selected;
                    customListField.Deleted = c.Deleted;
                    //replace calculated definition from DB if exists
                    var dbField = removedFields.FirstOrDefault(f => f.Id == customListField.Id);
                    if (dbField != null)
                    {
                        // The saved calculated definition overwrites the one sent by the client.
                        customListField.CalculatedField = dbField.CalculatedField;
                    }
                    addedFields.Add(customListField);
                }
                else
                {
                    addedFields.Add(c);
                }
            });

            me.querySource.QuerySourceFields = new List<QuerySourceField>(addedFields);
            // Saved fields without a category are added again unless a column already produced
            // them.
            me.querySource.QuerySourceFields.AddRange(removedFields.Where(f => f.CategoryId.Equals(Guid.Empty) && !addedFields.Exists(n => n.Id == f.Id || n.Name == f.Name)));
            // customFields is changed here: saved fields that did not survive the merge are
            // appended to it.
            customFields.AddRange(removedFields.Where(f => !addedFields.Exists(n => n.Id == f.Id)));
        }

        #region Private Method

        // A custom view is stored as a view; its definition (CustomDefinition) marks it custom.
        private const string CustomViewQuerySourceType = QuerySource.QuerySourceConstants.View;

        /// <summary>
        /// The columns that the custom definition's SQL returns, read through the data source
        /// adaptor of the view's connection, as fields of the view and its category.
        /// </summary>
        private List<QuerySourceField> GetCustomQuerySourceColumns(QuerySource querySource)
        {
            var connection = Repository.GetConnection(querySource.ConnectionId, true);
            var adaptor = this.extensibility.GetDataSourceAdaptor(connection.ServerTypeId);
            var columns = adaptor.LoadCustomQuerySourceFields(ConnectionStringCipher.Decrypt(connection.ConnectionString, Framework.SystemConfiguration.PassPhrase), querySource.CustomDefinition) ?? new List<QuerySourceField>();
            columns.ForEach(c =>
            {
                c.QuerySourceId = querySource.Id;
                c.CategoryId = querySource.CategoryId;
                c.Selected = true;
                c.Deleted = false;
            });
            return columns;
        }

        private bool IsWithinMatch(Group group, MatchCollection matchComment)
        {
            if (matchComment.Count == 0)
            {
                return false;
            }
            foreach (Match m in matchComment)
            {
                // The whole group must lie inside the match for it to count.
                if (group.Index >= m.Index && (group.Index + group.Length) <= (m.Index + m.Length))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsWithinMatch(int pos, MatchCollection matchComment)
        {
            if (matchComment.Count == 0)
            {
                return false;
            }

            foreach (Match m in matchComment)
            {
                // The end test uses <, so the position just after a match is outside it.
                if (pos >= m.Index && pos < (m.Index + m.Length))
                {
                    return true;
                }
            }
            return false;
        }  

        private Guid? GetTenantId(Guid connectionId)
        {
            return Repository.GetTenantIdFromConnection(connectionId);
        }

        #endregion
        #endregion
    }
}
