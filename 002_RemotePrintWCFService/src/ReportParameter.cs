/*
 * Holds one report parameter's name, prompt, kind, value type, required flag and current value. It
 * also converts Crystal Reports field types to ParameterValueType. ReportService fills instances
 * from a loaded design and passes them back to set values before export. A private helper parses
 * text into the typed value for a given ParameterValueType, and turns any parse failure into a
 * message naming the text and the type.
 */
using System;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ClientDoc;

namespace RemotePrintWCFService
{
    public class ReportParameter
    {
        string _name = String.Empty;
        string _prompt = String.Empty;
        ParameterType _parameterType = ParameterType.Discrete;
        ParameterValueType _parameterValueType;
        bool _valueRequired;
        /// <summary>
        /// Holds whatever the caller sets: the first current value read from a design, or the
        /// entityId string that GenerateReport binds.
        /// </summary>
        object _currentValue;

        public string Name { get => _name; set => _name = value; }

        public string Prompt { get => _prompt; set => _prompt = value; }

        public ParameterType ParameterType { get => _parameterType; set => _parameterType = value; }

        public ParameterValueType ParameterValueType { get => _parameterValueType; set => _parameterValueType = value; }

        public bool ValueRequired { get => _valueRequired; set => _valueRequired = value; }

        public object CurrentValue { get => _currentValue; set => _currentValue = value; }

        /// <summary>
        /// Maps each listed Crystal field type to the matching enum value; any other type falls
        /// back to String. It reads no instance state.
        /// </summary>
        public ParameterValueType ConvertParameterValueType(CrFieldValueTypeEnum crType)
        {
            switch (crType)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeBooleanField:
                    return ParameterValueType.Boolean;
                case CrFieldValueTypeEnum.crFieldValueTypeCurrencyField:
                    return ParameterValueType.Currency;
                case CrFieldValueTypeEnum.crFieldValueTypeDateField:
                    return ParameterValueType.Date;
                case CrFieldValueTypeEnum.crFieldValueTypeDateTimeField:
                    return ParameterValueType.DateTime;
                case CrFieldValueTypeEnum.crFieldValueTypeNumberField:
                    return ParameterValueType.Number;
                case CrFieldValueTypeEnum.crFieldValueTypeStringField:
                    return ParameterValueType.String;
                case CrFieldValueTypeEnum.crFieldValueTypeTimeField:
                    return ParameterValueType.Time;
                default:
                    return ParameterValueType.String;
            }
        }

        /// <summary>
        /// Example: Currency with "$12.50" has the dollar sign removed and parses to the Double
        /// 12.5. Date, DateTime and Time all go through DateTime.Parse under the current culture,
        /// so each yields a DateTime.
        /// </summary>
        private object ConvertTextToValue(string p, ParameterValueType valueType)
        {
            try
            {
                switch (valueType)
                {
                    case ParameterValueType.Boolean:
                        return Boolean.Parse(p);

                    case ParameterValueType.Currency:
                        p = p.Replace("$", string.Empty);
                        return Double.Parse(p);

                    case ParameterValueType.Date:
                        return DateTime.Parse(p);

                    case ParameterValueType.DateTime:
                        return DateTime.Parse(p);

                    case ParameterValueType.Number:
                        return Double.Parse(p);

                    case ParameterValueType.String:
                        return p;

                    case ParameterValueType.Time:
                        return DateTime.Parse(p);

                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                // Any parse failure becomes a plain Exception without the original as inner
                // exception. For example, "abc" as Number gives "abc is not a valid value for
                // value type Number."
                throw new Exception(String.Format("{0} is not a valid value for value type {1}.",
                    p,
                    Enum.Format(typeof(ParameterValueType), valueType, "F")));
            }
        }
    }
}
