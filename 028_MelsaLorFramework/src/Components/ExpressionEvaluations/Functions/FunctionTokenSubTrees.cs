using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    public abstract partial class FunctionToken
    {
        /// <summary>
        /// Parses each parameter into its own tree, keyed by its position; tokens whose parameters
        /// mean different things override this.
        /// </summary>
        protected virtual void InitSubTrees(List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            if (string.IsNullOrEmpty(this.TokenString))
            {
                return;
            }

            var parameters = this.GetParameters();
            for (var index = 0; index < parameters.Count; index++)
            {
                var parser = new ExpressionParser(parameters[index], supportedFunctions, supportUnknownFunction);
                this.SubTrees.Add(string.Format(ExpressionKeyWord.IndexParameter, index), parser.BuildTree());
            }
        }
    }
}
