/*
 * Builds SQL filter fragments for date, time and date-time fields by filling FunctionFormat
 * templates with a field name and the caller's value. The Date and Time variants pass both the
 * field and each value through the CastToDateFormat or CastToTimeFormat template, while the
 * DateTime variants insert them unchanged. Range methods split the value on commas into a lower
 * and an upper bound, and fall back to a one-sided comparison when only one bound is usable. The
 * days-old methods compare the field with the current local time through the day-difference
 * template plus a method-specific suffix.
 */
using System.Linq;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators
{
    public class DateTimeFilterGenerator : FilterGeneratorBase
    {
		/// <summary>
		/// Namespace text for filter generators, led by DatabasePrefix and a dot when the prefix is
		/// set: with prefix X it reads 'X.MelsaLor.DataAdaptor.RDBMS.FilterGenerators.', and with
		/// the empty default it starts at 'MelsaLor'.
		/// </summary>
		protected string NamespaceFilterGenerator
		{
			get
			{
				var databasePrefix = string.IsNullOrEmpty(DatabasePrefix) ? string.Empty : string.Format("{0}.", DatabasePrefix);
				return string.Format("{0}MelsaLor.DataAdaptor.RDBMS.FilterGenerators.", databasePrefix);
			}
		}

		/// <summary>
		/// Same prefix rule as NamespaceFilterGenerator, but it ends in the SqlContextGenerators
		/// namespace.
		/// </summary>
		protected string NamespaceGenerator
		{
			get
			{
				var databasePrefix = string.IsNullOrEmpty(DatabasePrefix) ? string.Empty : string.Format("{0}.", DatabasePrefix);
				return string.Format("{0}MelsaLor.DataAdaptor.RDBMS.SqlContextGenerators.", databasePrefix);
			}
		}

        /// <summary>
        /// Empty here, so both namespace properties carry no prefix unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual string DatabasePrefix
        {
            get { return string.Empty; }
        }

        public DateTimeFilterGenerator() { }

        /// <summary>
        /// Builds a date range filter from a value 'A,B': the field and each bound pass through the
        /// date cast template before they fill {0}, {1} and {2} of BetweenFormat.
        /// </summary>
        public string BetweenDate(string value, string fieldName)
        {
            var fieldCast = string.Format(FunctionFormat.CastToDateFormat(), fieldName);
            // RemoveEmptyEntries drops empty pieces, so 'A,' and ',A' both yield the single piece
            // A, and only whitespace-only pieces survive as blanks.
            var splitStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(splitStrings[0]) && !string.IsNullOrWhiteSpace(splitStrings[1]))
                {
                    var leftValue = string.Format(FunctionFormat.CastToDateFormat(), splitStrings[0]);
                    var rightValue = string.Format(FunctionFormat.CastToDateFormat(), splitStrings[1]);
                    return string.Format(FunctionFormat.BetweenFormat(), fieldCast, leftValue, rightValue);
                }
            }

            // A single usable piece, or a whitespace-only second piece as in 'A, ', becomes a
            // greater-than-or-equal filter on the first piece.
            if (splitStrings.Count() == 1 || string.IsNullOrWhiteSpace(splitStrings[1]))
            {
                return string.Format(FunctionFormat.GreaterThanOrEqualsCalender, fieldCast,
                    string.Format(FunctionFormat.CastToDateFormat(), splitStrings[0]));
            }

            // Reached when the first piece is whitespace-only, as in ' ,B', so the second piece
            // becomes an upper bound.
            return string.Format(FunctionFormat.LessThanOrEqualsCalender, fieldCast,
                    string.Format(FunctionFormat.CastToDateFormat(), splitStrings[1]));
        }

        /// <summary>
        /// Time counterpart of BetweenDate, with the same splitting and branch order, but the field
        /// and bounds go through the time cast template.
        /// </summary>
        public virtual string BetweenTime(string value, string fieldName)
        {
            var fieldCast = string.Format(FunctionFormat.CastToTimeFormat(), fieldName);
            var splitStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(splitStrings[0]) && !string.IsNullOrWhiteSpace(splitStrings[1]))
                {
                    var leftValue = string.Format(FunctionFormat.CastToTimeFormat(), splitStrings[0]);
                    var rightValue = string.Format(FunctionFormat.CastToTimeFormat(), splitStrings[1]);

                    return string.Format(FunctionFormat.BetweenFormat(), fieldCast, leftValue, rightValue);
                }                
            }

            if (splitStrings.Count() == 1 || string.IsNullOrWhiteSpace(splitStrings[1]))
            {
                return string.Format(FunctionFormat.GreaterThanOrEqualsCalender, fieldCast,
                    string.Format(FunctionFormat.CastToTimeFormat(), splitStrings[0]));
            }

            return string.Format(FunctionFormat.LessThanOrEqualsCalender, fieldCast,
                        string.Format(FunctionFormat.CastToTimeFormat(), splitStrings[1]));
        }

        /// <summary>
        /// Same range logic as BetweenDate with no cast at all, because the field name and raw
        /// bounds go straight into the templates. The one-sided cases use
        /// GreaterThanOrEqualsCalendar and LessThanOrEqualsCalendar, which are separate members
        /// from the ...Calender ones used by BetweenDate and BetweenTime.
        /// </summary>
        public virtual string BetweenDateTime(string value, string fieldName)
        {
            var splitStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(splitStrings[0]) && !string.IsNullOrWhiteSpace(splitStrings[1]))
                {
                    var leftValue = splitStrings[0];
                    var rightValue = splitStrings[1];

                    return string.Format(FunctionFormat.BetweenFormat(), fieldName, leftValue, rightValue);
                }
            }

            if (splitStrings.Count() == 1 || string.IsNullOrWhiteSpace(splitStrings[1]))
            {
                return string.Format(FunctionFormat.GreaterThanOrEqualsCalendar, fieldName, splitStrings[0]);
            }

            return string.Format(FunctionFormat.LessThanOrEqualsCalendar, fieldName, splitStrings[1]);
        }

        /// <summary>
        /// Negated range on raw values. Two non-blank pieces fill NotBetweenFormat, and otherwise
        /// the first piece alone becomes a not-equal filter through NotEqualCalender.
        /// </summary>
        public virtual string NotBetweenDateTime(string value, string fieldName)
        {
            var splitStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(splitStrings[0]) && !string.IsNullOrWhiteSpace(splitStrings[1]))
                {
                    var leftValue = splitStrings[0];
                    var rightValue = splitStrings[1];

                    return string.Format(FunctionFormat.NotBetweenFormat(), fieldName, leftValue, rightValue);
                }
            }

            // Re-splits value with the same options, so arrStrings holds the same pieces as
            // splitStrings.
            var arrStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            return string.Format(FunctionFormat.NotEqualCalender, fieldName, arrStrings[0]);
        }

        /// <summary>
        /// Date-cast version of NotBetweenDateTime. Its single-value fallback uses NotEqualDate,
        /// with the first piece cast to a date.
        /// </summary>
        public string NotBetweenDate(string value, string fieldName)
        {
            var fieldCast = string.Format(FunctionFormat.CastToDateFormat(), fieldName);
            var splitStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(splitStrings[0]) && !string.IsNullOrWhiteSpace(splitStrings[1]))
                {
                    var leftValue = string.Format(FunctionFormat.CastToDateFormat(), splitStrings[0]);
                    var rightValue = string.Format(FunctionFormat.CastToDateFormat(), splitStrings[1]);

                    return string.Format(FunctionFormat.NotBetweenFormat(), fieldCast, leftValue, rightValue);
                }
            }

            var arrStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            return string.Format(FunctionFormat.NotEqualDate, fieldCast,
                string.Format(FunctionFormat.CastToDateFormat(), arrStrings[0]));
        }

        /// <summary>
        /// Time-cast version of NotBetweenDate. Its single-value fallback also uses the
        /// NotEqualDate template, with time casts on both the field and the value.
        /// </summary>
        public virtual string NotBetweenTime(string value, string fieldName)
        {
            var fieldCast = string.Format(FunctionFormat.CastToTimeFormat(), fieldName);
            var splitStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitStrings.Count() == 2)
            {
                if (!string.IsNullOrWhiteSpace(splitStrings[0]) && !string.IsNullOrWhiteSpace(splitStrings[1]))
                {
                    var leftValue = string.Format(FunctionFormat.CastToTimeFormat(), splitStrings[0]);
                    var rightValue = string.Format(FunctionFormat.CastToTimeFormat(), splitStrings[1]);

                    return string.Format(FunctionFormat.NotBetweenFormat(), fieldCast, leftValue, rightValue);
                }
            }

            var arrStrings = value.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            return string.Format(FunctionFormat.NotEqualDate, fieldCast,
                string.Format(FunctionFormat.CastToTimeFormat(), arrStrings[0]));
        }

        /// <summary>
        /// Raw field and value, with no cast or conversion.
        /// </summary>
        public virtual string EqualsDateTime(string value, string fieldName)
        {
            return string.Format(FunctionFormat.EqualsCalender, fieldName, value);
        }

        /// <summary>
        /// Applies the date cast template to both the field and the value, then fills EqualsDate
        /// with the two cast expressions.
        /// </summary>
        public string EqualsDate(string value, string fieldName)
        {
            return string.Format(FunctionFormat.EqualsDate, string.Format(FunctionFormat.CastToDateFormat(), fieldName), string.Format(FunctionFormat.CastToDateFormat(), value));
        }


        /// <summary>
        /// Reuses the EqualsDate template with time casts on both sides. NotEqualTime below follows
        /// the same pattern with NotEqualDate.
        /// </summary>
        public virtual string EqualsTime(string value, string fieldName)
        {
            return string.Format(FunctionFormat.EqualsDate, string.Format(FunctionFormat.CastToTimeFormat(), fieldName), string.Format(FunctionFormat.CastToTimeFormat(), value));
        }

        public virtual string NotEqualDateTime(string value, string fieldName)
        {
            return string.Format(FunctionFormat.NotEqualCalender, fieldName, value);
        }

        public string NotEqualDate(string value, string fieldName)
        {
            return string.Format(FunctionFormat.NotEqualDate, string.Format(FunctionFormat.CastToDateFormat(), fieldName), string.Format(FunctionFormat.CastToDateFormat(), value));
        }

        public virtual string NotEqualTime(string value, string fieldName)
        {
            return string.Format(FunctionFormat.NotEqualDate, string.Format(FunctionFormat.CastToTimeFormat(), fieldName), string.Format(FunctionFormat.CastToTimeFormat(), value));
        }

        /// <summary>
        /// Reads the current local time on each call and formats it as 'yyyy-MM-dd HH:mm:ss'. It
        /// passes that through ConvertToDateTime with the same pattern, and the result fills {1} of
        /// the template, with the field as {0} and value as {2}.
        /// </summary>
        public string LessThanDaysOld(string value, string fieldName)
        {
            var strNow = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The appended suffix is the only difference between LessThanDaysOld,
            // GreaterThanDaysOld and EqualsDaysOld. It is joined to the template text, not
            // substituted by string.Format.
            var dateDiff = FunctionFormat.DateDiffDayFormat + "@sm_am_option";
            return string.Format(dateDiff, fieldName, FunctionFormat.ConvertToDateTime(strNow, "yyyy-MM-dd HH:mm:ss"), value);
        }

        public string LessThanCalender(string value, string fieldName)
        {
            // The field is used as is, while the value goes through ConvertToDateTime with the
            // 'yyyy-MM-dd HH:mm:ss' pattern. The next three comparison methods follow the same
            // shape with their own templates.
            return string.Format(FunctionFormat.LessThanCalender, fieldName, FunctionFormat.ConvertToDateTime(value, "yyyy-MM-dd HH:mm:ss"));
        }

        public string LessThanOrEqualsCalendar(string value, string fieldName)
        {
            return string.Format(FunctionFormat.LessThanOrEqualsCalender, fieldName, FunctionFormat.ConvertToDateTime(value, "yyyy-MM-dd HH:mm:ss"));
        }

        public string GreaterThanCalender(string value, string fieldName)
        {
            return string.Format(FunctionFormat.GreaterThanCalender, fieldName, FunctionFormat.ConvertToDateTime(value, "yyyy-MM-dd HH:mm:ss"));
        }

        public string GreaterThanOrEqualsCalender(string value, string fieldName)
        {
            return string.Format(FunctionFormat.GreaterThanOrEqualsCalender, fieldName, FunctionFormat.ConvertToDateTime(value, "yyyy-MM-dd HH:mm:ss"));
        }

        public string GreaterThanDaysOld(string value, string fieldName)
        {
            var strNow = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var dateDiff = FunctionFormat.DateDiffDayFormat + "@gt_am_option";
            return string.Format(dateDiff, fieldName, FunctionFormat.ConvertToDateTime(strNow, "yyyy-MM-dd HH:mm:ss"), value);
        }

        public string EqualsDaysOld(string value, string fieldName)
        {
            var strNow = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var dateDiff = FunctionFormat.DateDiffDayFormat + "@e_am_option";
            return string.Format(dateDiff, fieldName, FunctionFormat.ConvertToDateTime(strNow, "yyyy-MM-dd HH:mm:ss"), value);
        }
    }
}
