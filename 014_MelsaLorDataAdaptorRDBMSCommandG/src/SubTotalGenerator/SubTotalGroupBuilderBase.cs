/*
 * Declares an abstract class with no members, so deriving from it adds neither state nor
 * behaviour.
 */
using MelsaLor.DataAdaptor.RDBMS.Extensions;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
    public abstract class SubTotalGroupBuilderBase
    {
    }
}
