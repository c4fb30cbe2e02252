/*
 * Wraps the parameter fields of a loaded design's data definition, all held in the one collection
 * passed in at construction. The getters look a field up by position and read its name, prompt,
 * flags, kind, value type, current value or offered values. SetParameterRange instead finds a
 * field by name and writes to it. Values become text with the invariant culture, so they read the
 * same under any server culture.
 */
using System;
using System.Globalization;
using System.Linq;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// The parameters of a loaded report design, by index or by name.
    /// </summary>
    public class Parameters
    {
        public enum ParameterType
        {
            DiscreteValue,
            RangeValue
        }

        public enum ValueType
        {
            String,
            Boolean,
            Currency,
            Date,
            Datetime,
            Number,
            Timetz
        }

        readonly ParameterFields fields;

        public Parameters(ParameterFields fields)
        {
            this.fields = fields;
        }

        public int GetParameterCount()
        {
            return fields.Count;
        }

        public string GetParameterName(int index)
        {
            return fields[index].Name;
        }

        public string GetParameterPrompt(int index)
        {
            return fields[index].Prompt;
        }

        public bool GetInUse(int index)
        {
            return fields[index].IsInUse;
        }

        public bool GetAllowNullValue(int index)
        {
            // An optional prompt is reported as allowing a null value, meaning the caller may
            // leave it empty.
            return fields[index].IsOptionalPrompt;
        }

        public ParameterType GetParameterType(int index)
        {
            // Only IsRange decides the kind; every other field counts as discrete.
            return fields[index].IsRange ? ParameterType.RangeValue : ParameterType.DiscreteValue;
        }

        public ValueType GetParameterValueType(int index)
        {
            switch (fields[index].Type)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeBooleanField: return ValueType.Boolean;
                case CrFieldValueTypeEnum.crFieldValueTypeCurrencyField: return ValueType.Currency;
                case CrFieldValueTypeEnum.crFieldValueTypeDateField: return ValueType.Date;
                case CrFieldValueTypeEnum.crFieldValueTypeDateTimeField: return ValueType.Datetime;
                case CrFieldValueTypeEnum.crFieldValueTypeNumberField: return ValueType.Number;
                case CrFieldValueTypeEnum.crFieldValueTypeTimeField: return ValueType.Timetz;
                // Any engine type not listed above, including the string type itself, maps to
                // String.
                default: return ValueType.String;
            }
        }

        /// <summary>
        /// The first current value as text, or null when the parameter has none.
        /// </summary>
        public string GetParameterCurrentValue(int index)
        {
            var values = fields[index].CurrentValues;
            // Only the first current value is returned; for example, a parameter holding 5 and 7
            // yields "5".
            return values.Count > 0 ? Convert.ToString(values[0], CultureInfo.InvariantCulture) : null;
        }

        public void GetParameterCurrentRange(int index, out object start, out object end)
        {
            // Takes the first current value that is a RangeValue and skips discrete ones; with
            // none, both start and end come back null.
            var range = fields[index].CurrentValues.OfType<RangeValue>().FirstOrDefault();
            start = range?.Begin;
            end = range?.End;
        }

        /// <summary>
        /// The values offered to choose from, as text; null when there are none.
        /// </summary>
        public void GetParameterDefaultValues(int index, out Array values)
        {
            var defaults = fields[index].DefaultValues;
            // An empty default list gives null rather than an empty array.
            values = defaults.Count > 0 ? defaults.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray() : null;
        }

        public void SetParameterRange(string name, object start, object end)
        {
            // The name match ignores case, so "StartDate" finds "STARTDATE", and the first match
            // wins.
            var field = fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The report has no parameter {0}.", name), nameof(name));
            }
            // Clearing first leaves exactly one range as the field's current value.
            field.CurrentValues.Clear();
            field.CurrentValues.Add(new RangeValue { Begin = start, End = end });
        }
    }
}
