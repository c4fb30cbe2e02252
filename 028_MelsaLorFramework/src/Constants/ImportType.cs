namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kind of item being imported.
    /// </summary>
    public enum ImportType
    {
        Report = 0,
        Template = 1,
        Dashboard = 2
    }
}
