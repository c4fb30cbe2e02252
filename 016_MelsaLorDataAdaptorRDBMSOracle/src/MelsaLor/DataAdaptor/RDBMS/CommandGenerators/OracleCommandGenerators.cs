/*
 * Oracle-specific command generators that replace the shared ones for left padding, averaging and
 * null-to-empty field selection. Each generator calls the base constructor with its visitor. The
 * padding and averaging generators return SQL text built around their arguments' SQL. The padding
 * generator reads that SQL for its argument tokens from the visitor's NodeData, so the argument
 * tokens must already have been generated before it runs.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System;
using System.Collections.Specialized;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class OracleLpadTokenCommandGenerator : LpadTokenCommandGenerator
    {
        public OracleLpadTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override string GenerateSelfCommand(Token token)
        {
            // The cast throws unless the token is a DatabaseFunctionToken; its SubTrees hold the
            // argument tokens under the keys "str", "length" and "padding".
            DatabaseFunctionToken functionToken = (DatabaseFunctionToken)token;
            OrderedDictionary subTrees = functionToken.SubTrees;
            string firstParam = visitor.NodeData[((Token)subTrees["str"]).TokenId];
            string lengthParam = visitor.NodeData[((Token)subTrees["length"]).TokenId];
            string paddingParam = visitor.NodeData[((Token)subTrees["padding"]).TokenId];

            // Pads on the left up to the length; a string already at least that long is kept
            // whole. A length of 5 and a 3-character string gives 2 padding characters.
            return string.Format("LPAD({0}, GREATEST({1}, LENGTH({0})), {2})", firstParam, lengthParam, paddingParam);
        }
    }

    public class OracleAvgTokenCommandGenerator : AvgTokenCommandGenerator
    {
        public OracleAvgTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override string GenerateSelfCommand(Token token)
        {
            // The base result is taken as the SQL of the averaged field and is wrapped below.
            string fieldFomular = base.GenerateSelfCommand(token);
            // Nulls are summed as zero and count(*) counts every row, so values 2, null and 4 give
            // 6/3 = 2; both casts make the division floating point before rounding to the exported
            // decimals.
            return string.Format("{0}(CAST(SUM(COALESCE({1},0)) AS BINARY_DOUBLE)/CAST(count(*) AS BINARY_DOUBLE),{2})", this.DatabaseFunction.Round, fieldFomular, Constant.ExportedDecimalsRoundingValue);
        }
    }

    public class OracleConvertNullToEmptyOperatorCommandGenerator : ConvertNullToEmptyOperatorCommandGenerator
    {
        public OracleConvertNullToEmptyOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }
        public override SelectFieldCommandGenerator SelectFieldCommandGenerator
        {
            get
            {
                // A new Oracle select-field generator is built on each read, sharing this
                // generator's visitor.
                return new OracleSelectFieldCommandGenerator(visitor);
            }
        }
    }

    public class OracleSelectFieldCommandGenerator : SelectFieldCommandGenerator
    {
        public OracleSelectFieldCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }
        protected override string SpecificNamespaceForConvertNullToEmpty
        {
            get
            {
                // The namespace pattern is filled with "Oracle" twice and with the assembly name
                // of this object's runtime type.
                return string.Format(ConvertNullToEmptyNamespace, "Oracle", "Oracle", this.GetType().Assembly.GetName().Name);
            }
        }
    }
}
