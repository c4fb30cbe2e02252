/*
 * Walks an expression token tree and swaps literal value tokens for named parameters, storing each
 * literal's text in the context's Parameters collection. Recursion happens only through
 * DateFormat, UserDefined and Cast tokens, whose sub-trees are visited through Accept. Every other
 * Visit override does nothing, so value tokens reached only under them are left as they are. A
 * visit therefore changes the tokens in place and fills _dataContext.Parameters as it goes.
 */
using Token = MelsaLor.Framework.Components.ExpressionEvaluations.Token;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class ParameterizeExpressionVisitor : ExpressionVisitor
    {
        /// <summary>
        /// Context whose Parameters collection receives every parameterized literal. It is shared
        /// across the whole walk.
        /// </summary>
        private readonly FusionContextData _dataContext;

        public ParameterizeExpressionVisitor(FusionContextData contextData)
        {
            _dataContext = contextData;
        }

        #region overrides

        public override void Visit(CaseWhenToken caseWhenToken)
        {
        }

        public override void Visit(DateAddToken dateAddToken)
        {
        }

        public override void Visit(DateDiffToken dateDiffToken)
        {
        }

        public override void Visit(DateFormatToken dateFormatToken)
        {
            VisitFunctionToken(dateFormatToken);
        }

        public override void Visit(DatePartToken datePartToken)
        {
        }

        public override void Visit(DatabaseFunctionToken singleColumnFunctionToken)
        {
        }

        public override void Visit(IfToken ifToken)
        {
        }

        public override void Visit(IIfToken iffToken)
        {
        }

        public override void Visit(IsNullToken isNullToken)
        {
        }

        public override void Visit(LpadToken lpadToken)
        {
        }

        public override void Visit(MappingToken mappingToken)
        {
        }

        public override void Visit(UserDefinedToken userDefinedToken)
        {
            VisitFunctionToken(userDefinedToken);
        }

        public override void Visit(RangeToken rangeToken)
        {
        }

        public override void Visit(ConcatToken concatToken)
        {
        }

        public override void Visit(SubtractOperatorToken subtractOperatorToken)
        {
        }

        public override void Visit(DivideOperatorToken divideOperatorToken)
        {
        }

        public override void Visit(AndOperatorToken andOperatorToken)
        {
        }

        public override void Visit(GreaterOrEqualOperatorToken greaterOrEqualOperatorToken)
        {
        }

        public override void Visit(SmallerOrEqualOperatorToken smallerOrEqualOperatorToken)
        {
        }

        public override void Visit(NotEqualOperatorToken notEqualOperatorToken)
        {
        }

        public override void Visit(CountToken countToken)
        {
        }

        public override void Visit(MinToken minToken)
        {
        }

        public override void Visit(RunningSumToken runningSumToken)
        {
        }

        public override void Visit(RunningAvgToken runningAvgToken)
        {
        }

        public override void Visit(RunningCountToken runningCountToken)
        {
        }

        public override void Visit(SumToken sumToken)
        {
        }

        public override void Visit(MaxToken maxToken)
        {
        }

        public override void Visit(LenToken lengToken)
        {
        }

        public override void Visit(AvgToken avgToken)
        {
        }

        public override void Visit(EqualOperatorToken equalOperatorToken)
        {
        }

        public override void Visit(SmallerOperatorToken smallerOperatorToken)
        {
        }

        public override void Visit(GreaterOperatorToken greaterOperatorToken)
        {
        }

        public override void Visit(MultipleOperatorToken multipleOperatorToken)
        {
        }

        public override void Visit(AddOperatorToken addOperatorToken)
        {
        }

        public override void Visit(OrOperatorToken orOperatorToken)
        {
        }

        public override void Visit(CastToken castToken)
        {
            VisitFunctionToken(castToken);
        }

        public override void Visit(GetDateToken getDateToken)
        {
        }

        public override void Visit(ConvertToken convertToken)
        {
        }

        public override void Visit(DistinctToken distinctToken)
        {
        }

        public override void Visit(RoundToken roundToken)
        {
        }

        /// <summary>
        /// Field tokens are left untouched, so column references never become parameters.
        /// </summary>
        public override void Visit(FieldToken fieldToken)
        {
        }

        public override void Visit(ValueToken valueToken)
        {
            // The MD5 hash of the raw token text is the key passed to AddToAutoIncreaseDictionary,
            // so identical literal text always yields the same key.
            var parameterName = FieldUtil.GetMd5Hash(valueToken.TokenString);
            // Only tokens that pass Validate are replaced. Others keep their original text.
            if (valueToken.Validate())
            {
                // All surrounding single quotes are stripped from each side before storage: 'abc'
                // is stored as abc and ''x'' as x. The helper's return value becomes the suffix of
                // the @p_ name.
                parameterName = string.Format("@p_{0}", FieldUtil.AddToAutoIncreaseDictionary(_dataContext.Parameters, parameterName, valueToken.TokenString.TrimStart('\'').TrimEnd('\''), false));
                // The token text itself is overwritten, so later generation from this tree emits
                // the @p_ name instead of the literal.
                valueToken.TokenString = parameterName;
            }
        }

        #endregion overrides

        private void VisitFunctionToken(FunctionToken functionToken)
        {
            // Sub-trees are visited in the order SubTrees.Values enumerates them, and each one's
            // Accept receives this same visitor.
            foreach (Token subTree in functionToken.SubTrees.Values)
            {
                subTree.Accept(this);
            }
        }
    }
}
