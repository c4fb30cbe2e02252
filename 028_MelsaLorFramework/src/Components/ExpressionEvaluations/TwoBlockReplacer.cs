using MelsaLor.Framework.Constants;
using System;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Replace one value in Block with two parts: {Connection, Category}
    /// </summary>
    public class TwoBlockReplacer : BlockReplacer
    {
        /// <summary>
        /// Replace connection
        /// </summary>
        /// <param name="block">Block</param>
        /// <param name="oldValue">old value</param>
        /// <param name="newValue">new value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns></returns>
        public override string ReplaceConnection(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            return block;
        }

        /// <summary>
        /// Replace category
        /// </summary>
        /// <param name="block">block</param>
        /// <param name="oldValue">old value</param>
        /// <param name="newValue">new value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns>Replaced text</returns>
        public override string ReplaceCategory(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            return block;
        }

        /// <summary>
        /// Replace quersource
        /// </summary>
        /// <param name="block">Block</param>
        /// <param name="oldValue">old value</param>
        /// <param name="newValue">new value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns></returns>
        public override string ReplaceQuerySource(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            // Only an exact bracketed "[old]" part, case ignored, is renamed. Bare or spaced forms
            // pass through, and the whole bracketed part is replaced.
            return Replace(block, RegularExpressionConstants.TwoPartReplaceFieldTemplate, m =>
            {
                var value = m.Value;
                if (value.Equals("[" + oldValue + "]", StringComparison.InvariantCultureIgnoreCase))
                    value = "[" + newValue + "]";
                return value;
            }, settings, notContainSpace);
        }

        /// <summary>
        /// Replace field
        /// </summary>
        /// <param name="block">block</param>
        /// <param name="oldValue">old value</param>
        /// <param name="newValue">new value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns></returns>
        public override string ReplaceField(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            // Plain substring replace within each two-part match, so partial name matches are
            // rewritten as well.
            return Replace(block, RegularExpressionConstants.TwoPartReplaceFieldTemplate, m => m.Value.Replace(oldValue, newValue), settings, notContainSpace);
        }
    }
}
