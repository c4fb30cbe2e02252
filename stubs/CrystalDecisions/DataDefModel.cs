// Stand-in for Crystal Reports' CrystalDecisions.ReportAppServer.DataDefModel: the parameter fields of a loaded design.
using System.Collections.ObjectModel;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    /// <summary>
    /// Seven members numbered from zero; the library's enum has more value types, with other
    /// numbers.
    /// </summary>
    public enum CrFieldValueTypeEnum
    {
        crFieldValueTypeBooleanField,
        crFieldValueTypeCurrencyField,
        crFieldValueTypeDateField,
        crFieldValueTypeDateTimeField,
        crFieldValueTypeNumberField,
        crFieldValueTypeStringField,
        crFieldValueTypeTimeField
    }

    public interface ISCRParameterField
    {
        string Name { get; }
        string Prompt { get; }
        CrFieldValueTypeEnum Type { get; }
        bool IsOptionalPrompt { get; }
        bool IsRange { get; }
        bool IsInUse { get; }
        Values CurrentValues { get; }
        Values DefaultValues { get; }
    }

    public class ParameterField : ISCRParameterField
    {
        public string Name { get; set; }
        public string Prompt { get; set; }
        public CrFieldValueTypeEnum Type { get; set; }
        public bool IsOptionalPrompt { get; set; }
        public bool IsRange { get; set; }
        public bool IsInUse { get; set; }
        public Values CurrentValues { get; } = new Values();
        public Values DefaultValues { get; } = new Values();
    }

    /// <summary>
    /// Values of a parameter: plain objects for discrete values, <see cref="RangeValue"/> for ranges.
    /// </summary>
    public class Values : Collection<object>
    {
    }

    public class RangeValue
    {
        public object Begin { get; set; }
        public object End { get; set; }

        public override string ToString()
        {
            return Begin + " - " + End;
        }
    }

    public class ParameterFields : Collection<ISCRParameterField>
    {
    }

    public class DataDefinition
    {
        public ParameterFields ParameterFields { get; } = new ParameterFields();
    }
}
