/*
 * Formats one field of a record in place. It first copies the raw value to a key derived from the
 * field's alias, then writes either FormatFunc's result or the unchanged raw value to AliasField.
 */
using MelsaLor.Framework.Models;
using System.Collections.Generic;

namespace MelsaLor.Core.Utility
{
    public class FormatOperation
    {
        private FormatFieldContext _formatFieldContext;
        private DataFormat _dataFormat;
        private string formattedString;

        public FormatOperation(FormatFieldContext formatFieldContext, DataFormat dataFormat)
        {
            _formatFieldContext = formatFieldContext;
            _dataFormat = dataFormat;
            // The key is built once per operation; for example, alias "Amount" gives
            // "FormattedField_Amount".
            formattedString = $"FormattedField_{_formatFieldContext.AliasField}";
        }

        /// <summary>
        /// With shouldUseOnlyFuncFormat, FormatFunc is applied whenever it exists. Otherwise it is
        /// applied only when JsFormatString is empty, and in all remaining cases AliasField
        /// receives the raw value.
        /// </summary>
        public void Format(IDictionary<string, object> record, bool shouldUseOnlyFuncFormat)
        {
            record[formattedString] = record[_formatFieldContext.OriginalAlias];
            if (shouldUseOnlyFuncFormat)
            {
                if (_dataFormat?.FormatFunc != null)
                    record[_formatFieldContext.AliasField] = _dataFormat.FormatFunc(record[_formatFieldContext.OriginalAlias]);
                else
                    record[_formatFieldContext.AliasField] = record[_formatFieldContext.OriginalAlias];
                return;
            }

            if (string.IsNullOrEmpty(_dataFormat?.JsFormatString))
            {
                if (_dataFormat?.FormatFunc != null)
                {
                    record[_formatFieldContext.AliasField] = _dataFormat.FormatFunc(record[_formatFieldContext.OriginalAlias]);
                    return;
                }
            }
            record[_formatFieldContext.AliasField] = record[_formatFieldContext.OriginalAlias];
        }
    }
}
