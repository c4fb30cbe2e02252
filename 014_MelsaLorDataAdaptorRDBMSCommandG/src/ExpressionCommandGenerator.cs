/*
 * Turns an expression token tree into SQL text. GenerateCommand copies the parameters, supported
 * functions and raw fields onto a new visitor. It then lets the root token accept that visitor and
 * returns the text the visitor stored under the root's TokenId.
 */
using System.Collections.Generic;

using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class ExpressionCommandGenerator
    {
        public ExpressionCommandGenerator()
        {
            SupportedFunctions = new List<UserDefinedFunction>();
            RawFields = new List<ReportField>();
        }

        public List<UserDefinedFunction> SupportedFunctions { get; set; }
        public List<ReportField> RawFields { get; set; }

        /// <summary>
        /// Unlike the two lists, this is not initialised by the constructor and is handed to the
        /// visitor as-is.
        /// </summary>
        public Dictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// Each access returns a new visitor, so GenerateCommand reads it once into a local and
        /// configures that one instance.
        /// </summary>
        public virtual ExpressionCommandGeneratorVisitor ExpressionCommandGeneratorVisitor => new ExpressionCommandGeneratorVisitor();

        /// <summary>
        /// Generate Command
        /// </summary>
        public virtual string GenerateCommand(Token token)
        {
            var visitor = ExpressionCommandGeneratorVisitor;
            visitor.Parameters = Parameters;
            visitor.SupportedFunctions = SupportedFunctions;
            visitor.RawFields = RawFields;

            token.Accept(visitor);

            // The visit must have stored text under the root's TokenId for this lookup to find the
            // final SQL.
            var sql = visitor.NodeData[token.TokenId];

            return sql;
        }
    }
}
