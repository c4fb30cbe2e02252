/*
 * Produces the SQL for a date-part extraction token. It reads the text already generated for the
 * token's "datepart" and "param" subtrees from the visitor's NodeData, so those children must be
 * visited before this runs. Day-of-year uses a template from DateFunctions. Microsecond is
 * composed arithmetically from a DatePart call. Every other part becomes a plain DatePart(part,
 * param) call.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using System;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class DatePartTokenCommandGenerator : DateFunctionTokenCommandGenerator
    {
        public DatePartTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateSelfCommand(Token token)
        {
            var databaseFunctionToken = (DatabaseFunctionToken)token;
            var subTrees = databaseFunctionToken.SubTrees;
            var datePart = visitor.NodeData[((Token)subTrees["datepart"]).TokenId].ToLower();
            var fullDatePart = GetFullDatePart(datePart);
            var param = visitor.NodeData[((Token)subTrees["param"]).TokenId];

            // The DateFunctions entry is a format template whose {0} receives the parameter's SQL.
            if (fullDatePart.Equals("dayofyear"))
            {
                return string.Format(DatabaseConstants.DateFunctions[fullDatePart], param);
            }

            if (fullDatePart.Equals("microsecond"))
            {
                var microsecond = string.Format("{0}({1}, {2})", DatabaseFunction.DatePart, GetDatePart(fullDatePart), param);
                // The same DatePart call text is substituted at both {0} positions in the
                // arithmetic expression.
                return string.Format("({0} * 1e3) + (({0} div 1e3) % 1000)", microsecond, microsecond);
            }
            else
            {
                return string.Format("{0}({1}, {2})", DatabaseFunction.DatePart, GetDatePart(fullDatePart), param);
            }

        }
    }
}
