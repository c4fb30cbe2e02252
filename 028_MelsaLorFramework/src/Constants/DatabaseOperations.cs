/*
 * Holds the operator, clause and function keywords as string constants and uses reflection to
 * return them as lists. GetOperators reads every public const field and keeps or drops each one by
 * whether a given attribute is on it. GetAllSupportedOperations keeps the fields without NonRDBMS,
 * and GetPartiallSupportOperations keeps only the fields with PartialRDBMS. Both lists are built
 * again on every call.
 */
using MelsaLor.Framework.CustomAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MelsaLor.Framework.Constants
{
    public class DatabaseOperations
    {
        /// <summary>
        /// Arithmetic operator symbols.
        /// </summary>
        public const string Plus = "+";

        public const string Minus = "-";

        public const string Multiple = "*";

        public const string Divide = "/";

        /// <summary>
        /// Comparison operator symbols. NotEqual uses the two-character "&lt;&gt;" form.
        /// </summary>
        public const string Equal = "=";

        public const string NotEqual = "<>";

        public const string Greater = ">";

        public const string GreaterOrEqual = ">=";

        public const string Smaller = "<";

        public const string SmallerOrEqual = "<=";

        /// <summary>
        /// Logical connectives, in lower case like the other keyword values.
        /// </summary>
        public const string Or = "or";

        public const string And = "and";

        /// <summary>
        /// Clause keywords, as opposed to the function names that begin at AvgFunction.
        /// </summary>
        public const string Join = "join";

        public const string Projection = "projection";

        public const string Grouping = "grouping";

        public const string Sorting = "sorting";

        public const string Selection = "selection";

        public const string ResultLimit = "resultlimit";

        public const string Distinct = "distinct";

        public const string AvgFunction = "avg";

        public const string BetweenFunction = "between";

        public const string NotBetweenFunction = "notbetween";

        /// <summary>
        /// This has the same value as Distinct, so GetAllSupportedOperations returns "distinct"
        /// twice.
        /// </summary>
        public const string DistinctFunction = "distinct";

        public const string CastFunction = "cast";

        public const string ConvertFunction = "convert";

        public const string ConcatFunction = "concat";

        public const string LpadFunction = "lpad";

        public const string CountFunction = "count";

        public const string DateaddFunction = "dateadd";

        public const string DatediffFunction = "datediff";

        public const string DatepartFunction = "datepart";

        public const string GetdateFunction = "getdate";

        public const string IIfFunction = "iif";

        public const string IfFunction = "if";

        public const string CaseWhenFunction = "case";

        public const string IsnullFunction = "isnull";

        public const string LenFunction = "len";

        public const string MaxFunction = "max";

        public const string MinFunction = "min";

        public const string RoundFunction = "round";

        public const string SumFunction = "sum";

        public const string GroupFunction = "group";

        public const string Field = "[";

        public const string Union = "union";

        /// <summary>
        /// Fields marked NonRDBMS are left out of GetAllSupportedOperations.
        /// </summary>
        [NonRDBMS]
        public const string RunningSum = "runningsum";

        [NonRDBMS]
        public const string RunningCount = "runningcount";

        [NonRDBMS]
        public const string RunningAvg = "runningavg";

        public const string Dateformat = "dateformat";

        public const string Paging = "paging";

        /// <summary>
        /// The only PartialRDBMS field. It is still returned by GetAllSupportedOperations, because
        /// that list filters on NonRDBMS alone, and it is the single entry returned by
        /// GetPartiallSupportOperations.
        /// </summary>
        [PartialRDBMS]
        public const string SubTotal = "subtotal";

        [NonRDBMS]
        public const string SideTotal = "sidetotal";

        [NonRDBMS]
        public const string PivotColumnLimit = "pivotcolumnlimit";

        [NonRDBMS]
        public const string GrandTotal = "grandtotal";

        [NonRDBMS]
        public const string TotalGroupPercentage = "totalgrouppercentage";

        [NonRDBMS]
        public const string Formatting = "formatting";

        [NonRDBMS]
        public const string GroupPercent = "grouppercent";

        [NonRDBMS]
        public const string Running = "running";

        [NonRDBMS]
        public const string DefaultPercent = "defaultpercent";

        public const string ConvertNullToEmptyProjection = "convertnulltoemptyprojection";

        /// <summary>
        /// Returns the values of constants not marked NonRDBMS; the result is built fresh on each call.
        /// </summary>
        public List<string> GetAllSupportedOperations()
        {
            return this.GetOperators<NonRDBMSAttribute>(false);
        }

        public List<string> GetPartiallSupportOperations()
        {
            // Passing true keeps the fields that carry the attribute, so the result is just
            // ["subtotal"].
            return this.GetOperators<PartialRDBMSAttribute>(true);
        }

        /// <summary>
        /// When isRDBMS is false, the result keeps the fields that lack attribute T. When it is
        /// true, it keeps the fields that have it.
        /// </summary>
        private List<string> GetOperators<T>(bool isRDBMS) where T: Attribute
        {
            var lstResults = new List<string>();
            var fieldInfos = this.GetType().GetFields(BindingFlags.Static | BindingFlags.Public);
            // IsLiteral && !IsInitOnly selects const fields only, so static readonly fields would
            // not be included.
            var fields = fieldInfos.Where(x => x.IsLiteral && !x.IsInitOnly).ToList();
            foreach (var field in fields)
            {
                var attrs = (T)Attribute.GetCustomAttribute(field, typeof(T));
                // For example, with T = NonRDBMSAttribute and isRDBMS = false, Plus has no
                // attribute, so false == false and it is added, while RunningSum has the
                // attribute, so it is skipped.
                if (isRDBMS == (attrs != null))
                {
                    // Const fields are static, so the instance passed to GetValue is ignored.
                    lstResults.Add(field.GetValue(this).ToString());
                }
            }

            return lstResults;
        }

    }
}
