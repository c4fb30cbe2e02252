/*
 * Token for the CONCAT function, taking 2 to 10 argument expressions. InitSubTrees parses each
 * argument string into its own subtree with a fresh ExpressionParser, and Accept dispatches to
 * Visit(ConcatToken).
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework.Components.ExpressionEvaluations.Functions
{
    [TokenSignAttribute("concat", Description = "CONCAT (expression, expression[,expression...])", Syntax = "CONCAT")]
    public class ConcatToken : DatabaseFunctionToken
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public ConcatToken() { }

        /// <summary>
        /// Construct with token
        /// </summary>
        public ConcatToken(string token)
            : base(token)
        {
            
        }
        #endregion

        #region Override properties and methods
        /// <summary>
        /// Support minimum of parameter
        /// </summary>
        public override int MinOfParameter
        {
            // Together with MaxOfParameter, this bounds CONCAT to between 2 and 10 arguments.
            get { return 2; }
        }

        /// <summary>
        /// Support maximum of parameter
        /// </summary>
        public override int MaxOfParameter
        {
            get { return 10; }
        }

        /// <summary>
        /// accept visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(ExpressionVisitor visitor)
        {
            visitor.Visit(this);
        }

        /// <summary>
        /// Initalize children trees
        /// </summary>
        protected override void InitSubTrees(List<UserDefinedFunction> supportedFunctions = null, bool supportUnknownFunction = false)
        {
            // Each parameter string is parsed on its own; SubTrees is keyed by zero-based
            // position, so CONCAT(a, b, c) yields keys 0, 1 and 2 in argument order.
            var parameters = GetParameters();
            var pos = 0;
            foreach(var expression in parameters)
            {
                var parser = new ExpressionParser(expression);
                var token = parser.BuildTree();
                SubTrees.Add(pos, token);
                pos++;
            }
        }
        #endregion
    }
}
