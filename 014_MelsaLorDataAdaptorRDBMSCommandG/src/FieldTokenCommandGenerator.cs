/*
 * Renders a field token as its expression wrapped in Alias.RawFieldPrefix and
 * Alias.ConditionFieldSuffix. When the token asks to keep raw data and its FieldName matches an
 * alias built from the visitor's RawFields, the expression first passes through
 * FieldUtil.GenerateRawFieldAlias.
 */
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Utility;


namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class FieldTokenCommandGenerator : IExpressionCommandGenerator
    {
        #region Members
        protected ExpressionCommandGeneratorVisitor visitor;
        #endregion

        #region Constructors

        public FieldTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
        {
            this.visitor = visitor;
        }
        #endregion

        #region Methods Implements from IExpressionCommandGenerator interface
        /// <summary>
        /// Generate command for this class
        /// </summary>
        public string GenerateCommand(Token token)
        {
            var rawfieldNames = new List<string>();
            // The cast throws InvalidCastException for any token that is not a FieldToken. When
            // KeepRawData is false, or RawFields is null or empty, the list stays empty and the
            // plain form at the end is returned.
            if (((FieldToken) token).KeepRawData)
            {
                if (visitor.RawFields != null)
                {
                    if (visitor.RawFields.Any())
                    {
                        // The third alias argument is FieldNameAlias for calculated fields,
                        // SourceAlias when it is set, and an empty string otherwise.
                        rawfieldNames =
                            visitor.RawFields.Select(x =>
                                x.IsCalculated
                                    ? FieldUtil.GenerateFieldAlias(x.FieldName, x.FieldId, x.FieldNameAlias, "", "")
                                    : (string.IsNullOrEmpty(x.SourceAlias)
                                        ? FieldUtil.GenerateFieldAlias(x.FieldName, x.FieldId, "", "", "")
                                        : FieldUtil.GenerateFieldAlias(x.FieldName, x.FieldId, x.SourceAlias, "", "")))
                                .ToList();
                    }
                }
            }
            // FieldName must equal one of the built aliases exactly, with case mattering, because
            // List.Contains uses the default string equality.
            if (rawfieldNames.Contains(((FieldToken) token).FieldName))
                return String.Format("{0}{1}{2}", Alias.RawFieldPrefix,
                    FieldUtil.GenerateRawFieldAlias(token.Expression), Alias.ConditionFieldSuffix);

            return String.Format("{0}{1}{2}", Alias.RawFieldPrefix, token.Expression, Alias.ConditionFieldSuffix);
        }
        #endregion
    }
}
