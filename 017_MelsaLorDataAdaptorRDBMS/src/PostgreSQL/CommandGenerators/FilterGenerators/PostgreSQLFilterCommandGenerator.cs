/*
 * Adapts the base filter command generator to PostgreSQL with a PostgreSQL cast-token generator,
 * the PostgreSQL prefix, and a NUMERIC cast for money-typed numeric expressions.
 */
using System;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators.FilterGenerators
{
    public class PostgreSQLFilterCommandGenerator : FilterCommandGenerator
    {
        private const string PostgreMoneyFieldType = "money";
        public PostgreSQLFilterCommandGenerator(FusionContextData contextData) : base(contextData)
        {
        }

        protected override MelsaLor.DataAdaptor.RDBMS.CommandGenerators.CastTokenCommandGenerator CastTokenCommandGenerator
        {
            // Each read builds a new generator bound to the current
            // ExpressionCommandGeneratorVisitor.
            get { return new PostgreSQLCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor); }
        }

        protected override string DatabasePrefix { get { return PostgreSQLConstants.DatabasePrefix; } }

        protected override string GenerateFilterCommandForNumericType(string expression, string targetDataType)
        {
            // The type is lowercased before comparing, so "MONEY" matches; a null targetDataType
            // throws NullReferenceException.
            if (!targetDataType.ToLower().Equals(PostgreMoneyFieldType))
            {
                return expression;
            }

            // For example, "price" with type "Money" becomes "price :: NUMERIC".
            return string.Format("{0} :: NUMERIC", expression, targetDataType);
        }
    }
}
