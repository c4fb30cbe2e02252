/*
 * Value types a report parameter can hold; ReportParameter maps Crystal field types onto these.
 */
namespace RemotePrintWCFService
{
    public enum ParameterValueType
    {
        Boolean,
        String,
        Number,
        Date,
        DateTime,
        Time,
        Currency
    }
}
