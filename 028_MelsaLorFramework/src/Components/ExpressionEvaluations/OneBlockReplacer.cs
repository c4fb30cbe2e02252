using MelsaLor.Framework.Constants;
using System;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    /// <summary>
    /// Replace on Block with 1 part
    /// </summary>
    public class OneBlockReplacer : BlockReplacer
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
            // One-part blocks carry no connection, so the text is returned unchanged.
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
            // No category part in a one-part block; unchanged.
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
            // No query-source part in a one-part block; unchanged.
            return block;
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
            // Plain substring replace within each match, so an old value that appears inside a
            // longer name is rewritten too.
            return Replace(block, RegularExpressionConstants.OnePartReplaceFieldTemplate, m => m.Value.Replace(oldValue, newValue), settings, notContainSpace);
        }
    }
}
