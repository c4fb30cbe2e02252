/*
 * Renders CAST by reading the expression text and target type text from NodeData. It maps the type
 * name to this database's type through DatabaseSupportDataType's default mappings and falls back
 * to the raw name when no mapping exists.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using System.Collections.Specialized;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class CastTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The CastTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public CastTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        /// <summary>
        /// Gets DatabaseSupportDataType from config file
        /// </summary>
        public virtual DatabaseSupportDataType DatabaseSupportDataType
        {
            get
            {
                // A new instance is created on every read. The base DatabaseSupportDataType
                // registers no mappings, so unless a subclass overrides this property, every
                // lookup returns null and the raw type name is used.
                return new DatabaseSupportDataType();
            }
        }

        /// <summary>
        /// CAST ([EXPRESSION] AS [DATATYPE])
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            var tok = token as DatabaseFunctionToken;
            OrderedDictionary subTrees = tok.SubTrees;
            var expression = this.visitor.NodeData[((Token)subTrees[DatabaseConstants.ExpressionKey]).TokenId];
            var dataSqlType = this.visitor.NodeData[((Token)subTrees[DatabaseConstants.DataTypeKey]).TokenId];
            // The type sub-tree's generated text is passed as the target name, so mapping happens
            // in the string overload. This lets other generators reuse that overload without a
            // token.
            return GenerateSelfCommand(expression, dataSqlType);
        }

        public virtual string GenerateSelfCommand(string expression, string targetDataType, bool isDateTimeField = false)
        {
            // The lookup lower-cases the name first, so "VarChar" and "varchar" find the same
            // entry.
            var dataSqlType = DatabaseSupportDataType.GetDatabaseDataType(targetDataType);
            if (dataSqlType == null)
            {
                dataSqlType = targetDataType;
            }

            // Expression price and type decimal with no mapping give "<Cast>(price AS decimal)",
            // where <Cast> is DatabaseFunction.Cast.
            return string.Format(@"{0}({1} AS {2})", DatabaseFunction.Cast, expression, dataSqlType);
        }
    }
}
