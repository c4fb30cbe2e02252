using MelsaLor.Framework.Constants;
using System;
using System.Linq;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Replace one value in Block with three parts: {Connection, Category, Query Source}
    /// </summary>
    public class ThreeBlockReplacer : BlockReplacer
    {
        /// <summary>
        /// Replace connection
        /// </summary>
        /// <param name="block">text to replace</param>
        /// <param name="oldValue">Old value</param>
        /// <param name="newValue">New value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns>Replaced text</returns>
        public override string ReplaceConnection(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            // Connection renames are not applied at this level; the block is returned unchanged.
            return block;
        }

        /// <summary>
        /// Replace category
        /// </summary>
        /// <param name="block">Block</param>
        /// <param name="oldValue">old value</param>
        /// <param name="newValue">new value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns>Replaced text</returns>
        public override string ReplaceCategory(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            // The category is matched with spaces removed and case ignored, so "My Cat" matches
            // "MyCat". The replace itself is exact and case-sensitive, so a differently cased or
            // spaced match passes through unchanged.
            return Replace(block, RegularExpressionConstants.ThreePartReplaceFieldTemplate, m =>
            {
                var value = m.Value;
                if (value.Replace(" ", string.Empty).Equals(oldValue, StringComparison.InvariantCultureIgnoreCase))
                    value = value.Replace(oldValue, newValue);
                return value;
            }, settings, notContainSpace);
        }

        /// <summary>
        /// Replace quersource
        /// </summary>
        /// <param name="block">Block</param>
        /// <param name="oldValue">old value</param>
        /// <param name="newValue">new value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns>Replaced text</returns>
        public override string ReplaceQuerySource(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            // Rename only a whole part: either the bracketed "[old]", or the bare value when it
            // holds no spaces as ValidateFieldValuesWithSpaces judges it. This keeps a source name
            // that is only a fragment of another name from being rewritten.
            return Replace(block, RegularExpressionConstants.ThreePartReplaceFieldTemplate, m =>
            {
                var value = m.Value;
                if (m.Value.Equals("[" + oldValue + "]", StringComparison.InvariantCultureIgnoreCase) || (!this.ValidateFieldValuesWithSpaces(value.ToList()) && value.Equals(oldValue, StringComparison.InvariantCultureIgnoreCase)))
                    value = ReplaceKeepCase(value, oldValue, newValue);
                return value;
            }, settings, notContainSpace);
        }

        /// <summary>
        /// Replace field
        /// </summary>
        /// <param name="block">Block</param>
        /// <param name="oldValue">old value</param>
        /// <param name="newValue">new value</param>
        /// <param name="settings">other setting</param>
        /// <param name="notContainSpace">is not contain space</param>
        /// <returns>Replaced value</returns>
        public override string ReplaceField(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            // Unconditional substring replace within each matched part, unlike the whole-part
            // checks for category and source.
            return Replace(block, RegularExpressionConstants.ThreePartReplaceFieldTemplate, m => m.Value.Replace(oldValue, newValue), settings, notContainSpace);
        }
    }
}
