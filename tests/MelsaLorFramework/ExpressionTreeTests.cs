/*
 * Checks that the calculated-field parser builds a token tree with the expected operator
 * precedence and literals, and that the utility finds an aggregate function in that tree.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations.Operators;
using MelsaLor.Framework.Utility;
using Xunit;

namespace Backend.Tests.MelsaLorFramework
{
    public class ExpressionTreeTests
    {
        [Fact]
        public void ParsesACalculatedFieldIntoATreeAndFindsItsAggregate()
        {
            // The bracketed four-part name is one field inside SUM, and + is the root.
            var tree = new ExpressionParser("SUM([Sales].[dbo].[Orders].[Amount]) + 1").BuildTree();

            var add = Assert.IsType<AddOperatorToken>(tree);
            var sum = Assert.IsType<SumToken>(add.LeftToken);
            Assert.Equal("1", Assert.IsType<ValueToken>(add.RighToken).TokenString);
            Assert.True(ExpressionUtil.HasAggregatedFunctionInCalculatedField(tree));
            // GetAggregatedFunction returns the same SumToken instance found in the tree.
            Assert.Same(sum, ExpressionUtil.GetAggregatedFunction(tree));
        }

        [Fact]
        public void BracketsBindBeforeOperatorsAndPlainFieldsAreNotAggregates()
        {
            // The brackets make 2 + 3 the right child of *, so * is the root.
            var tree = new ExpressionParser("[Orders].[Amount] * (2 + 3)").BuildTree();

            var multiply = Assert.IsType<MultipleOperatorToken>(tree);
            Assert.IsType<AddOperatorToken>(multiply.RighToken);
            Assert.False(ExpressionUtil.HasAggregatedFunctionInCalculatedField(tree));
        }

        [Fact]
        public void DecimalsAndEscapedQuotesStayOneLiteral()
        {
            var sum = Assert.IsType<AddOperatorToken>(new ExpressionParser("1.5 + 2").BuildTree());
            Assert.Equal("1.5", Assert.IsType<ValueToken>(sum.LeftToken).TokenString);
            // Doubled single quotes inside a literal keep the whole string, quotes included, as
            // one value token.
            Assert.Equal("'it''s'", Assert.IsType<ValueToken>(new ExpressionParser("'it''s'").BuildTree()).TokenString);
        }

        [Fact]
        public void RenamingARelationshipWithoutAnOldAliasKeepsTheExpression()
        {
            // An empty old alias leaves the expression unchanged even though a new alias is given.
            Assert.Equal("[r].[name] + 1", ExpressionParser.ReplaceRelationshipAlias("[r].[name] + 1", "", "x"));
        }
    }
}
