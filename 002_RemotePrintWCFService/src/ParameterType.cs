/*
 * Kinds of report parameter; ReportParameter starts at Discrete.
 */
namespace RemotePrintWCFService
{
    public enum ParameterType
    {
        Discrete,
        Range,
        AskName
    }
}
