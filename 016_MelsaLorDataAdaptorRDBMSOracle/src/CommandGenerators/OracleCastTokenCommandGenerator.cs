/*
 * Turns cast and convert expression tokens into Oracle SQL text. Each generator reads its
 * children's already generated SQL from the visitor's NodeData by TokenId, so children must be
 * visited before the parent. The cast path maps the requested type name through
 * OracleSupportDataType to an Oracle type and optional length. The convert path looks the
 * expression text up in the same type table.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.Oracle.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using System;
using System.Data;
using System.Linq;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleCastTokenCommandGenerator : CastTokenCommandGenerator
    {
        public OracleCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        public override DatabaseSupportDataType DatabaseSupportDataType
        {
            get
            {
                // A new OracleSupportDataType is built on every access, so its constructor
                // registers the whole type table each time.
                return new OracleSupportDataType();
            }
        }
        
        public override string GenerateSelfCommand(Token token)
        {
            var castToken = (DatabaseFunctionToken)token;
            var subTrees = castToken.SubTrees;

            // Both children are found through the DatabaseConstants keys, and the values taken are
            // the SQL strings generated for them.
            var expression = visitor.NodeData[((Token)subTrees[DatabaseConstants.ExpressionKey]).TokenId];
            var targetDataType = visitor.NodeData[((Token)subTrees[DatabaseConstants.DataTypeKey]).TokenId];

            return GenerateSelfCommand(expression, targetDataType);
        }

        public override string GenerateSelfCommand(string expression, string targetDataType, bool isDateTimeField = false)
        {
            // A DATE target matches in any letter case and returns before the type table is read,
            // so it never gets a length suffix.
            if (targetDataType.Equals(TelteraDataType.DateType, StringComparison.OrdinalIgnoreCase))
            {
                if (isDateTimeField)
                {
                    return string.Format("CAST({0} AS DATE)", expression);
                }
                else
                {
                    return string.Format("CAST({0} AS DATE)", expression);
                }
            }

            var databasesupportType = DatabaseSupportDataType.GetDatabaseDataTypeMapping(targetDataType);
            // An unmapped name passes through unchanged with no length. A mapping to VARCHAR2 with
            // length 4000 gives x AS VARCHAR2(4000) inside the Cast function name, and INTEGER
            // with an empty length gives x AS INTEGER.
            targetDataType = databasesupportType?.DataType ?? targetDataType;
            var databaseTypeLength = string.IsNullOrEmpty(databasesupportType?.DefaultDatabaseTypeLength) ? string.Empty : string
                .Format("({0})", databasesupportType.DefaultDatabaseTypeLength);

            return string.Format("{0}({1} AS {2}{3})", DatabaseFunction.Cast, expression, targetDataType, databaseTypeLength);
        }
    }

    public class OracleConvertTokenCommandGenerator : ConvertTokenCommandGenerator
    {
        public OracleConvertTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        public override DatabaseSupportDataType DatabaseSupportDataType
        {
            get
            {
                return new OracleSupportDataType();
            }
        }
        
        public override string GenerateSelfCommand(Token token)
        {
            var castToken = (DatabaseFunctionToken)token;
            var subTrees = castToken.SubTrees;

            var expression = visitor.NodeData[((Token)subTrees[DatabaseConstants.ExpressionKey]).TokenId];
            var targetDataType = visitor.NodeData[((Token)subTrees[DatabaseConstants.DataTypeKey]).TokenId];

            // The data-type child's text goes before AS. After AS comes the expression child,
            // replaced by its mapped database type when the table knows it and used as is
            // otherwise.
            return string.Format(@"{0}({1} AS {2})", DatabaseFunction.Cast, targetDataType, DatabaseSupportDataType.GetDatabaseDataType(expression) ?? expression);
        }
    }
}
