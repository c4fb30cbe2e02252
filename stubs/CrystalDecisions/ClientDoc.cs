// Stand-in for Crystal Reports' CrystalDecisions.ReportAppServer.ClientDoc and .Controllers: a loaded design and its parameter controller.
using System;
using System.Globalization;
using System.Linq;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public interface ISCDReportClientDocument
    {
        DataDefinition DataDefinition { get; }
        DataDefController DataDefController { get; }
    }

    public class ReportClientDocument : ISCDReportClientDocument
    {
        public ReportClientDocument()
        {
            DataDefinition = new DataDefinition();
            DataDefController = new DataDefController(DataDefinition);
        }

        public DataDefinition DataDefinition { get; }
        public DataDefController DataDefController { get; }
    }
}

namespace CrystalDecisions.ReportAppServer.Controllers
{
    public class DataDefController
    {
        public DataDefController(DataDefinition dataDefinition)
        {
            ParameterFieldController = new ParameterFieldController(dataDefinition);
        }

        public ParameterFieldController ParameterFieldController { get; }
    }

    public class ParameterFieldController
    {
        readonly DataDefinition dataDefinition;

        public ParameterFieldController(DataDefinition dataDefinition)
        {
            this.dataDefinition = dataDefinition;
        }

        /// <summary>
        /// Sets the one current value of a parameter of the main report (<paramref name="subreportName"/> empty).
        /// </summary>
        public void SetCurrentValue(string subreportName, string parameterName, object value)
        {
            // subreportName is ignored in this stub, so the parameter is always looked up in the
            // main report, unlike Crystal Reports, which looks it up in the named subreport.
            var field = dataDefinition.ParameterFields.FirstOrDefault(f => string.Equals(f.Name, parameterName, StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The report has no parameter {0}.", parameterName), nameof(parameterName));
            }
            field.CurrentValues.Clear();
            field.CurrentValues.Add(ConvertValue(field.Type, value));
        }

        /// <summary>
        /// Parses a value given as text into the parameter's value type; a text that doesn't parse throws.
        /// </summary>
        internal static object ConvertValue(CrFieldValueTypeEnum type, object value)
        {
            var text = value as string;
            if (text == null)
            {
                return value;
            }
            switch (type)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeBooleanField:
                    return bool.Parse(text);
                case CrFieldValueTypeEnum.crFieldValueTypeCurrencyField:
                case CrFieldValueTypeEnum.crFieldValueTypeNumberField:
                    return decimal.Parse(text, NumberStyles.Any, CultureInfo.InvariantCulture);
                case CrFieldValueTypeEnum.crFieldValueTypeDateField:
                case CrFieldValueTypeEnum.crFieldValueTypeDateTimeField:
                case CrFieldValueTypeEnum.crFieldValueTypeTimeField:
                    return DateTime.Parse(text, CultureInfo.InvariantCulture);
                default:
                    return text;
            }
        }
    }
}
