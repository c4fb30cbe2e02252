/*
 * Renders CONVERT from the expression, data type and optional format sub-trees already placed in
 * NodeData. It writes a three-argument call when a format is present and an AS form otherwise.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using System.Collections.Specialized;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class ConvertTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The ConvertTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public ConvertTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        /// <summary>
        /// Gets DatabaseSupportDataType from config file
        /// </summary>
        public virtual DatabaseSupportDataType DatabaseSupportDataType
        {
            get
            {
                // A new instance is created on every read. The base class registers no mappings,
                // so the ?? fallbacks below keep the raw text unless a subclass overrides this
                // property.
                return new DatabaseSupportDataType();
            }
        }

        /// <summary>
        /// CONVERT ([EXPRESSION] AS [DATATYPE])
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            var tok = token as DatabaseFunctionToken;
            OrderedDictionary subTrees = tok.SubTrees;
            var expression = visitor.NodeData[((Token)subTrees[DatabaseConstants.ExpressionKey]).TokenId];
            var dataSqlType = visitor.NodeData[((Token)subTrees[DatabaseConstants.DataTypeKey]).TokenId];
            // The format key is optional: a missing key makes the OrderedDictionary lookup return
            // null, which selects the AS form.
            if (subTrees[DatabaseConstants.DataFormatKey] != null)
            {
                var dataFormat = visitor.NodeData[((Token)subTrees[DatabaseConstants.DataFormatKey]).TokenId];
                // Expression x, type int and format 101, with x unmapped, give "<Convert>(x, int,
                // 101)".
                return string.Format(@"{0}({1}, {2}, {3})", DatabaseFunction.Convert, DatabaseSupportDataType.GetDatabaseDataType(expression) ?? expression, dataSqlType, dataFormat);
            }
            
            // Without a format, the same x and int give "<Convert>(x AS int)".
            return string.Format(@"{0}({1} AS {2})", DatabaseFunction.Convert, DatabaseSupportDataType.GetDatabaseDataType(expression) ?? expression, dataSqlType);
        }
    }
}
