/*
 * Flow token for IF ... THEN ... ELSE ... END. Instead of the comma split, it passes its keywords
 * to the two-list InitSubTrees overload it inherits through FlowToken.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSign("if", 10, Description = "IF (boolean_expression) THEN (true_expression) [ELSE (false_expression)] END", Syntax = "IF...THEN...ELSE...END")]
    public class IfToken : FlowToken
    {
        #region Constructors and Destructors

        public IfToken()
        {
        }

        public IfToken(string token)
            : base(token)
        {
        }

        #endregion

        // Sub-tree positions of the condition and the two paths.
        public const int ConditionPositionSubTree = 0;
        public const int TruePathPositionSubTree = 1;
        public const int FalsePathPositionSubTree = 2;

        #region Public methods

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Reached from FunctionToken's string constructor and from AssignTokenFromExpression. The
        /// function list and unknown-function flag go unread here, and the second list passed is
        /// empty.
        /// </summary>
        protected override void InitSubTrees(List<Models.UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            var requireParameterIndexes = new List<string> { "if", "then", "else", "end" };

            this.InitSubTrees(requireParameterIndexes, new List<string>());
        }

        #endregion
    }
}
