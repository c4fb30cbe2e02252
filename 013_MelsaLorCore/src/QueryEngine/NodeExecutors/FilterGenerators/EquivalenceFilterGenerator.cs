/*
 * Builds row predicates that test whether a field equals, or differs from, any entry in a
 * pipe-separated value list. Each public method picks one of two helpers and passes isEquals, and
 * the not-equals form is the negation of the equals form. The manual path converts each entry to
 * the field's runtime type before comparing, and the markers "d" and "m" stand for empty and null
 * field values. The tree path compares the field's string form directly against the entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class EquivalenceFilterGenerator
    {
        /// <summary>
        /// Ignores both arguments and accepts every row.
        /// </summary>
        public Func<IDictionary<string, object>, bool> TrueCondition(string value, string fieldName)
        {
            return d => true;
        }
        /// <summary>
        /// The manual-entry, selection, checkbox and popup variants all share EqualManualCommon
        /// with isEquals true. Their not-equals counterparts below pass false.
        /// </summary>
        public Func<IDictionary<string, object>, bool> EqualsManualEntry(string value, string fieldName)
        {
            return EqualManualCommon(value, fieldName, true);
        }

        public Func<IDictionary<string, object>, bool> EqualsManualEntryNoAutoComplete(string value, string fieldName)
        {
            return EqualManualCommon(value, fieldName, true);
        }

        public Func<IDictionary<string, object>, bool> EqualsSelection(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, true);

        }

        public Func<IDictionary<string, object>, bool> EqualsCheckbox(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, true);
        }

        public Func<IDictionary<string, object>, bool> EqualsPopup(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, true);
        }

        public Func<IDictionary<string, object>, bool> EqualsTree(string value, string fieldName)
        {

            return EqualTreeCommon(value, fieldName, true);
        }


        public Func<IDictionary<string, object>, bool> NotEqualsManualEntry(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, false);
        }

        public Func<IDictionary<string, object>, bool> NotEqualsManualEntryNoAutoComplete(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, false);
        }

        public Func<IDictionary<string, object>, bool> NotEqualsSelection(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, false);
        }

        public Func<IDictionary<string, object>, bool> NotEqualsPopup(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, false);
        }

        public Func<IDictionary<string, object>, bool> NotEqualsCheckbox(string value, string fieldName)
        {

            return EqualManualCommon(value, fieldName, false);
        }

        public Func<IDictionary<string, object>, bool> NotEqualsTree(string value, string fieldName)
        {

            return EqualTreeCommon(value, fieldName, false);
        }

        private Func<IDictionary<string, object>, bool> EqualManualCommon(string value, string fieldName, bool isEquals)
        {
            // "TRUE|FALSE" in any letter case, or an empty value, disables the filter for both
            // equals and not-equals.
            if (value.ToUpper() == "TRUE|FALSE" || string.IsNullOrEmpty(value))
            {
                return d => true;
            }

            // c counts down once per "d" or "m" entry found. Once five markers are seen, the loop
            // stops and later entries are not scanned for markers.
            int c = 5;     // Number of Escaped word
            var stringAfterSplit = value.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            int searchD = -1;
            int searchM = -1;

            for (int i = 0; i < stringAfterSplit.Length; i++)
            {
                if (c == 0) break;
                // A marker's slot is blanked so it is not compared as literal text, and only
                // whether searchD or searchM left -1 matters later. Example: "A|d|B" gives entries
                // A, empty, B and searchD 1, so a row whose field is "" matches.
                if (stringAfterSplit[i].Equals("d", StringComparison.CurrentCultureIgnoreCase))
                {
                    searchD = i;
                    stringAfterSplit[searchD] = string.Empty;
                    c -= 1;
                }
                if (stringAfterSplit[i].Equals("m", StringComparison.CurrentCultureIgnoreCase))
                {
                    searchM = i;
                    stringAfterSplit[searchM] = null;
                    c -= 1;
                }  // End if
            }  // End for
            // If every entry was empty (for example value "|"), Any is false: equals rejects every
            // row and not-equals accepts every row.
            if (isEquals)
                return d => stringAfterSplit.Any(v => EqualHelper(d, fieldName, v, searchD, searchM));
            else
                return d => !stringAfterSplit.Any(v => EqualHelper(d, fieldName, v, searchD, searchM));
        }

        /// <summary>
        /// The null and empty checks ignore value, so for those fields the result depends only on
        /// the markers. Otherwise the entry is converted to the field's type and compared with
        /// Equals. For an int field, "5" matches 5, while "x" fails to convert and counts as no
        /// match.
        /// </summary>
        private bool EqualHelper(IDictionary<string, object> d, string fieldName, string value, int searchD, int searchM)
        {
            var objectValue = d[fieldName];

            if (objectValue == null)
            {
                return searchM > -1;
            }

            if (objectValue.ToString().Equals(string.Empty))
            {
                return searchD > -1;
            }

            try
            {
                return Convert.ChangeType(value, objectValue.GetType()).Equals(objectValue);
            }
            catch
            {
                return false;
            }
        }

        private Func<IDictionary<string, object>, bool> EqualTreeCommon(string value, string fieldName, bool isEquals)
        {
            if (value.ToUpper().Equals("TRUE|FALSE") || string.IsNullOrEmpty(value))
            {
                // As in the manual path, a disabled filter accepts every row for equals and not-equals.
                return d => true;
            }

            // The list ends up holding each non-empty pipe-separated entry. Comparison is exact
            // and case-sensitive on the field's ToString.
            List<string> list = value.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).Where(m => !string.IsNullOrEmpty(m)).Select(m => m.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).Last()).ToList();
            if (isEquals)
            {
                // A null field value never matches an entry in the list.
                return d => list.Contains(d[fieldName]?.ToString());
            }
            else
            {
                // A null field is never in the list, so not-equals keeps rows whose field is null.
                return d => !list.Contains(d[fieldName]?.ToString());
            }
        }
    }
}
