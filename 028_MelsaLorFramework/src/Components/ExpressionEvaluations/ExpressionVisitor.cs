/*
 * Defines the double-dispatch contract for expression trees: each concrete token's Accept calls
 * visitor.Visit(this), and C# overload resolution on the token's static type picks the matching
 * overload below. A subclass evaluates or rewrites a tree by handling each token kind. The base
 * class holds no state and does no traversal itself.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;

namespace MelsaLor.Framework.Components.ExpressionEvaluations 
{
    /// <summary>
    /// Adding a token type means adding an abstract overload here and implementing it in every
    /// subclass; without one, that token's Accept would bind to a base-type overload such as
    /// Visit(Token).
    /// </summary>
    public abstract class ExpressionVisitor
    {
        public abstract void Visit(ValueToken valueToken);
        public abstract void Visit(FieldToken fieldToken);
        public abstract void Visit(DateAddToken dateAddToken);
        public abstract void Visit(RoundToken roundToken);
        public abstract void Visit(IsNullToken isNullToken);
        public abstract void Visit(IIfToken iffToken);
        public abstract void Visit(RangeToken rangeToken);
        public abstract void Visit(DistinctToken distinctToken);
        public abstract void Visit(DateDiffToken dateDiffToken);
        public abstract void Visit(ConvertToken convertToken);
        public abstract void Visit(ConcatToken concatToken);
        public abstract void Visit(GetDateToken getDateToken);
        public abstract void Visit(DatePartToken datePartToken);
        public abstract void Visit(CastToken castToken);
        /// <summary>
        /// A token derived from DatabaseFunctionToken that has its own overload, such as
        /// ConcatToken, binds to that more specific overload instead of this one.
        /// </summary>
        public abstract void Visit(DatabaseFunctionToken singleColumnFunctionToken);
        public abstract void Visit(OrOperatorToken orOperatorToken);
        public abstract void Visit(SubtractOperatorToken subtractOperatorToken);
        public abstract void Visit(AddOperatorToken addOperatorToken);
        public abstract void Visit(DivideOperatorToken divideOperatorToken);
        public abstract void Visit(MultipleOperatorToken multipleOperatorToken);
        public abstract void Visit(AndOperatorToken andOperatorToken);
        public abstract void Visit(GreaterOperatorToken greaterOperatorToken);
        public abstract void Visit(GreaterOrEqualOperatorToken greaterOrEqualOperatorToken);
        public abstract void Visit(SmallerOperatorToken smallerOperatorToken);
        public abstract void Visit(SmallerOrEqualOperatorToken smallerOrEqualOperatorToken);
        public abstract void Visit(EqualOperatorToken equalOperatorToken);
        public abstract void Visit(NotEqualOperatorToken notEqualOperatorToken);
        public abstract void Visit(AvgToken avgToken);
        public abstract void Visit(CountToken countToken);
        public abstract void Visit(LenToken lengToken);
        public abstract void Visit(LpadToken lpadToken);
        public abstract void Visit(MaxToken maxToken);
        public abstract void Visit(MinToken minToken);
        public abstract void Visit(SumToken sumToken);
        public abstract void Visit(IfToken ifToken);
        public abstract void Visit(CaseWhenToken caseWhenToken);
        public abstract void Visit(UserDefinedToken userDefinedToken);
        public abstract void Visit(MappingToken mappingToken);
        public abstract void Visit(RunningSumToken runningSumToken);
        public abstract void Visit(RunningCountToken runningCountToken);
        public abstract void Visit(RunningAvgToken runningAvgToken);
        public abstract void Visit(DateFormatToken dateFormatToken);

        /// <summary>
        /// Virtual fallback with an empty body, so subclasses need not override it; a call that
        /// resolves here does nothing.
        /// </summary>
        public virtual void Visit(Token valueToken)
        {            
        }
    }
}
