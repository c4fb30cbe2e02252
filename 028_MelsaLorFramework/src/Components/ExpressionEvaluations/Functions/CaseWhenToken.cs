using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System.Collections.Generic;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    /// <summary>
    /// CASE supports both the simple form with an input expression and the searched form with
    /// boolean WHEN conditions.
    /// </summary>
    [TokenSign(FunctionExpressionKeyWord.Case, 10, false, "", "", "", "", false,
        Description = "CASE (input_expression) WHEN (when_expression) THEN (result_expression) [...n] [ELSE (else_result_expression)] END",
        Syntax = "CASE...WHEN...THEN...ELSE...END",
        AlternativeDescription = "CASE WHEN (boolean_expression) THEN (result_expression) [...n] [ELSE (else_result_expression)] END",
        AlternativeSyntax = "CASE WHEN...THEN...ELSE...END")]
    public class CaseWhenToken : FlowToken
    {
        // Sub-trees are read from WHEN on as condition/result pairs with an optional else last.
        // The input expression of the CASE x WHEN form is held under the CASE key when present.
        public const string InputExpressionPositionSubTreeToken = FunctionExpressionKeyWord.Case;
        public const int FirstConditonSubTreeTokenPosition = 0;
        public const int ConditionPairRatio = 2;
        public const int ConditionToResultDistance = 1;
        public const int ElseCondition = 1;

        public CaseWhenToken() { }

        public CaseWhenToken(string token)
            :base(token)
        {
        }

        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        protected override void InitSubTrees(List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            // These are the boundary keywords that split the token into sub-expressions. CASE
            // comes last because keyWords[0] sets where scanning starts.
            var keyWords = new List<string> { Database.DatabaseKeyWords.When, Database.DatabaseKeyWords.Then, Database.DatabaseKeyWords.Else, Database.DatabaseKeyWords.End, FunctionExpressionKeyWord.Case };
            // WHEN and THEN repeat, so their sub-tree keys get a numeric suffix to keep them
            // unique.
            InitSubTrees(keyWords,
                new List<string> 
                { 
                    Database.DatabaseKeyWords.When, 
                    Database.DatabaseKeyWords.Then 
                });
        }
    }
}
