/*
 * Declares an executor that runs a QueryTree, optionally with extensibility and a path visitor,
 * returning rows as string-keyed dictionaries.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Core.Factories;

namespace MelsaLor.Core.QueryEngine
{
    public interface IQueryTreeExecutor
    {
        List<IDictionary<string, object>> Execute(QueryTree queryTree, IExtensibilityFactory extensibility = null,
            QueryTreePathAnalyzeVisitor visitor = null);
    }
}
