using System;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using System.Text.RegularExpressions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// This class is used to convert formulas to query string
    /// </summary>
    public abstract class DatabaseFunctionTokenCommandGenerator : FunctionTokenCommandGenerator
    {
        /// <summary>
        /// Subclasses build the SQL text after all subtrees have been visited.
        /// </summary>
        public abstract string GenerateSelfCommand(Token token);

        /// <summary>
        /// The DatabaseFunctionTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public DatabaseFunctionTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        /// <summary>
        /// Gets Database Functions
        /// </summary>
        public virtual Constants.DatabaseFunction DatabaseFunction
        {
            get
            {
                // A new instance on each access; subclasses override this to supply
                // database-specific names.
                return new Constants.DatabaseFunction();
            }
        }

        /// <summary>
        /// Do generate various of commands
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateCommand(Token token)
        {
            // Subtrees must be visited first so their text is in NodeData before
            // GenerateSelfCommand reads it.
            ProcessSubTree(token);
            return GenerateSelfCommand(token);
        }

        /// <summary>
        /// Create function's parameters
        /// </summary>
        /// <param name="token"></param>
        public void ProcessSubTree(Token token)
        {
            // Tokens that are not DatabaseFunctionToken have no subtrees visited here.
            if (token as DatabaseFunctionToken != null)
            {
                var databaseFunction = (DatabaseFunctionToken) token;
                if (databaseFunction.SubTrees != null)
                {
                    foreach (var item in databaseFunction.SubTrees.Keys)
                    {
                        var param = (Token) databaseFunction.SubTrees[item];
                        // Null entries are skipped, so optional parameters may be absent.
                        if (param != null)
                        {
                            param.Accept(visitor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// return the function names from tokenstring
        /// </summary>
        /// <param name="tokenString">[function name]([field])</param>
        /// <returns></returns>
        protected string GetFunctionName(string tokenString)
        {
            // "sum (x)" yields "sum"; no match returns the empty string.
            var functionNameRegex = @"(?<FunctionName>\w+) *\(";
            var matches = Regex.Match(tokenString, functionNameRegex);
            if (matches.Success)
            {
                return matches.Groups["FunctionName"].Value.Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// return the function names from tokenstring
        /// </summary>
        /// <param name="tokenString">[function name]([field])</param>
        /// <returns></returns>
        protected string GetMappingFunctionName(string tokenString)
        {
            // The name must be followed by an underscore, e.g. "sum_(x)" yields "sum".
            var functionNameRegex = @"(?<FunctionName>\w+)_ *\(";
            var matches = Regex.Match(tokenString, functionNameRegex);
            if (matches.Success)
            {
                return matches.Groups["FunctionName"].Value.Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// return the function names from tokenstring
        /// </summary>
        /// <param name="tokenString">[function name]([field]</param>
        /// <returns></returns>
        protected string GetFullFunctionName(string tokenString)
        {
            // Returns the name with its opening parenthesis, e.g. " sum ( x" yields "sum (".
            var functionNameRegex = @" *\w+ *\( *";
            var matches = Regex.Match(tokenString, functionNameRegex);
            if (matches.Success)
            {
                return matches.Value.Trim();
            }

            return string.Empty;
        }
    }
}
