namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// The role of a data source in a report: a root source the report starts from (the default), or one
    /// joined to it.
    /// </summary>
    public enum ReportTypeTitle
    {
        RootDataSource = 0,
        JoinedDataSource = 1
    }
}
