/*
 * Rewrites text matched by the four-group pattern Constant.FOUR_BLOCK_REGEX, passing a lambda to
 * the inherited Replace that rebuilds each match from groups 1 to 4 in order. Each override
 * changes the text of only one group. Since a match is replaced by its four groups joined
 * together, matched text outside those groups does not survive.
 */
using System;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    public class FourBlockReplacer : BlockReplacer
    {
        public FourBlockReplacer()
        {

        }

        /// <summary>
        /// Changes group 2 with an ordinal, case-sensitive string.Replace, so "Db1" turns into
        /// "Db2" for oldValue "1" and newValue "2". An empty oldValue makes string.Replace throw.
        /// </summary>
        public override string ReplaceConnection(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            return Replace(block, Constant.FOUR_BLOCK_REGEX,
                m => string.Format("{0}{1}{2}{3}", m.Groups[1], m.Groups[2].Value.Replace(oldValue, newValue), m.Groups[3], m.Groups[4])
                , settings, notContainSpace);
        }

        /// <summary>
        /// Like ReplaceConnection, but the edited part is group 3 and groups 1, 2 and 4 are copied
        /// unchanged.
        /// </summary>
        public override string ReplaceCategory(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            return Replace(block, Constant.FOUR_BLOCK_REGEX,
                m => string.Format("{0}{1}{2}{3}", m.Groups[1], m.Groups[2], m.Groups[3].Value.Replace(oldValue, newValue), m.Groups[4])
                , settings, notContainSpace);
        }

        /// <summary>
        /// Targets group 2, as ReplaceConnection does, but sends it through the inherited
        /// ReplaceKeepCase rather than string.Replace.
        /// </summary>
        public override string ReplaceQuerySource(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            return Replace(block, Constant.FOUR_BLOCK_REGEX,
                           m => string.Format("{0}{1}{2}{3}", m.Groups[1], ReplaceKeepCase(m.Groups[2].Value, oldValue, newValue), m.Groups[3], m.Groups[4])
                , settings, notContainSpace);
        }

        /// <summary>
        /// Edits only the last group, group 4, and leaves the first three as matched.
        /// </summary>
        public override string ReplaceField(string block, string oldValue, string newValue, object settings = null, bool notContainSpace = false)
        {
            return Replace(block, Constant.FOUR_BLOCK_REGEX,
                m => string.Format("{0}{1}{2}{3}", m.Groups[1], m.Groups[2], m.Groups[3], m.Groups[4].Value.Replace(oldValue, newValue))
                , settings, notContainSpace);
        }
    }
}
